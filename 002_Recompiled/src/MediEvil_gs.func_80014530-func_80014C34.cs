/*
 * Keeps a pool of ten 48-byte records whose base is word 144 of the structure pointed to from
 * 0x1F800000+164, with a shared block right after them at base+480. func_800147C8 fills each
 * record's values at +0, +40 and +44 and sets base+512 to 1. func_800148CC reads that flag to seed
 * all records through func_80014610 once, then on every call moves each record's z by its step and
 * reseeds any record that has gone too far past a reference z. func_800149D0 refreshes the shared
 * block and writes a distance-scaled value into three bytes of each record's object. func_80014BE4
 * and func_80014C34 pass each record's words on to further calls. Both update routines do nothing
 * while bit 0 of word +84 of the 0x1F800000+164 structure is set.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        /// <summary>
        /// Fills the three words at A1 with a point derived from the structure at A0. Three values
        /// from func_800A43B8 are each folded into a symmetric range by the halfwords at A0+34, +36
        /// and +38. The resulting vector at SP+16 goes to func_800A8948 with A0 and the output
        /// pointer, and the words at A0+20, +24 and +28 are then added to the output. S0 and S1 are
        /// MIPS callee-saved registers, so the caller's values are spilled to the 48-byte frame
        /// first and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014530(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 48;
            mem.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 40, c.RA);
            c.S1 = c.A1;

            // V0 from this call is the dividend. With h the halfword at S0+34, V0 mod 2h minus h
            // lands in [-h, h-1] for non-negative V0. For example, h=100 and V0=350 give 350 mod
            // 200 = 150, stored as 50.
            c.RA = 0x8001454C; MediEvil_game.func_800A43B8(c, m);
            c.A0 = mem.ReadU16(c.S0 + 34);
            c.V1 = c.A0 << 1;
            // The 0x80000000 / -1 case is handled separately because C# throws on that one
            // overflowing signed division. When the halfword is zero the division is skipped and
            // HI keeps whatever it held before.
            if (c.V1 != 0) { if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.V1 = c.HI; c.V1 -= c.A0; mem.WriteU32(c.SP + 16, c.V1);

            c.RA = 0x80014570; MediEvil_game.func_800A43B8(c, m);
            c.A0 = mem.ReadU16(c.S0 + 36);
            c.V1 = c.A0 << 1;
            if (c.V1 != 0) { if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.V1 = c.HI; c.V1 -= c.A0; mem.WriteU32(c.SP + 20, c.V1);

            c.RA = 0x80014594; MediEvil_game.func_800A43B8(c, m);
            c.A0 = mem.ReadU16(c.S0 + 38);
            c.V1 = c.A0 << 1;
            if (c.V1 != 0) { if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.V1 = c.HI;
            c.A1 = c.SP + 16;
            c.A2 = c.S1;
            // The halfword in A0 must be subtracted before A0 is reloaded with the structure
            // pointer for the next call.
            c.V1 -= c.A0;
            c.A0 = c.S0;
            mem.WriteU32(c.SP + 24, c.V1);

            // func_800A8948 receives the structure in A0, the offset vector at SP+16 in A1 and the
            // output pointer in A2. The following steps read the output words back and add to
            // each.
            c.RA = 0x800145C0; MediEvil_game.func_800A8948(c, m);
            
            // Adds the structure's words at +20, +24 and +28 to the output component-wise,
            // wrapping on 32-bit overflow.
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.S0 + 20);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1, c.V0);

            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.S0 + 24);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 4, c.V0);

            c.V0 = mem.ReadU32(c.S1 + 8);
            c.V1 = mem.ReadU32(c.S0 + 28);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 8, c.V0);

            // Restores the return address and callee-saved registers before popping the 48-byte
            // frame.
            c.RA = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Runs only the tail of func_80014530, from finishing the third component onward, so it
        /// assumes the caller is already inside that frame. SP must be lowered by 48 with S0, S1
        /// and RA saved at SP+32..40. S0 must hold the structure, S1 the output, A0 the halfword
        /// from S0+38 and V1 the remainder. A1 and A2 must already hold SP+16 and S1. Its epilogue
        /// pops that frame, so any other entry state corrupts SP and the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_gs(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = c.V1 - c.A0;
            c.A0 = c.S0;
            mem.WriteU32(c.SP + 24, c.V1);
            c.RA = 0x800145C0; MediEvil_game.func_800A8948(c, m);
            
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.S0 + 20);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1, c.V0);

            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.S0 + 24);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 4, c.V0);

            c.V0 = mem.ReadU32(c.S1 + 8);
            c.V1 = mem.ReadU32(c.S0 + 28);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 8, c.V0);

            c.RA = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Reseeds the 48-byte record at A0, with A1 choosing how its z is set. The vector at
        /// +24..+32 comes from func_80014530 applied to a structure chosen through func_8005BB9C.
        /// The z is then replaced relative to a reference z, and the halfwords at +36 and +38 get
        /// new values. The data at +4 is passed on to func_800A7A3C and func_800A4F4C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014610(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V1 is the pointer stored at 0x800F0000 - 9656. Its halfwords at +20 and +32 are
            // sign-extended into the first and third words of the vector at SP+16, with 0 in
            // between.
            c.V0 = 0x800F0000; c.V1 = mem.ReadU32(c.V0 - 9656);
            c.SP = c.SP - 64;
            mem.WriteU32(c.SP + 52, c.S3); c.S3 = c.A0;
            mem.WriteU32(c.SP + 44, c.S1); c.S1 = c.A1;
            mem.WriteU32(c.SP + 56, c.RA);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 40, c.S0);

            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 20);
            c.A0 = c.SP + 16; mem.WriteU32(c.SP + 20, 0);
            mem.WriteU32(c.SP + 16, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 32);
            c.A1 = c.A0; mem.WriteU32(c.SP + 24, c.V0);

            // func_800A4B9C gets the same address as input and output, so it works on SP+16 in
            // place.
            c.RA = 0x80014658; MediEvil_game.func_800A4B9C(c, m);
            c.V0 = mem.ReadU32(c.SP + 16);
            c.V0 = c.V0 + 4096;
            // S0 is (x + 4096) halved by an arithmetic shift, so x=1000 gives 2548. The next value
            // masked to 0..4095 is compared with it: 45787 is picked when S0 is smaller, otherwise
            // 45786. For example, S0=2548 against 3000 picks 45787.
            c.S0 = (uint)((int)c.V0 >> 1);
            
            c.RA = 0x8001466C; MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) { c.A0 = 45787; } else { c.A0 = 45787; c.A0 = 45786; }
            // The structure returned by func_8005BB9C becomes A0 for func_80014530, which writes
            // the record's words at +24, +28 and +32.
            c.RA = 0x80014688; MediEvil_game.func_8005BB9C(c, m);
            c.A0 = c.V0; c.A1 = c.S3 + 24;
            c.RA = 0x80014694; func_80014530(c, m);

            // The reference z is word +44 of the structure pointed to from 0x1F800000+164. The
            // record's z at +32 is overwritten with that value minus 4000, replacing what
            // func_80014530 stored there.
            c.V0 = 0x1F800000; c.V0 = mem.ReadU32(c.V0 + 164); c.V0 = mem.ReadU32(c.V0 + 44); c.V0 = c.V0 - 4000;
            // A nonzero A1 leaves the record exactly at reference minus 4000; zero adds a further
            // offset.
            if (c.S1 != 0) {
                mem.WriteU32(c.S3 + 32, c.V0);
            } else {
                mem.WriteU32(c.S3 + 32, c.V0);
                c.RA = 0x800146BC; MediEvil_game.func_800A43B8(c, m);
                // The multiply-high and shift give a quotient in A0, corrected for negative V0 by
                // subtracting the sign word. The shift-add chain ((A0*32 - A0)*4 + A0)*64 builds
                // 8000*A0, so V0 minus it is what remains after removing that multiple.
                c.V1 = 0x10620000; c.V1 = c.V1 | 19923;
                long p = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)p; c.HI = (uint)(p >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = c.HI; c.A0 = (uint)((int)c.A2 >> 9); c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 5; c.V1 = c.V1 - c.A0; c.V1 = c.V1 << 2; c.V1 = c.V1 + c.A0; c.V1 = c.V1 << 6;
                // That remainder is added to the z just stored at +32.
                c.A0 = mem.ReadU32(c.S3 + 32); c.V0 = c.V0 - c.V1; c.A0 = c.A0 + c.V0;
                mem.WriteU32(c.S3 + 32, c.A0);
            }

            // Builds three halfwords at SP+32: zero, then 0 or 2048 depending on bit 0 of the next
            // value, then zero. These are passed with record+4 to func_800A7A3C.
            mem.WriteU16(c.SP + 32, 0);
            c.RA = 0x80014704; MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.SP + 32; c.S1 = c.S3 + 4; c.A1 = c.S1;
            c.V0 = c.V0 & 1; c.V0 = c.V0 << 11; mem.WriteU16(c.SP + 34, (ushort)c.V0);
            mem.WriteU16(c.SP + 36, 0);
            c.RA = 0x80014724; MediEvil_game.func_800A7A3C(c, m);
            
            c.RA = 0x8001472C; MediEvil_game.func_800A43B8(c, m);
            // Three values masked to 0..4095 give S0 in 4096..8191, and S2 and S1 as S0 plus up to
            // 4095 more. They are stored as halfwords at 0x800F0000+14788 offsets 0, 8 and 16, and
            // that block goes with record+4 to func_800A4F4C. A1 takes record+4 from S1 before S1
            // is reused for the third value.
            c.S0 = c.V0 & 4095; c.S0 = c.S0 + 4096;
            
            c.RA = 0x80014738; MediEvil_game.func_800A43B8(c, m);
            c.S2 = c.V0 & 4095; c.S2 = c.S0 + c.S2;
            
            c.RA = 0x80014744; MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x800F0000; c.A0 = c.V1 + 14788; c.A1 = c.S1;
            c.S1 = c.V0 & 4095; c.S1 = c.S0 + c.S1;
            mem.WriteU16(c.V1 + 14788, (ushort)c.S2);
            mem.WriteU16(c.A0 + 8, (ushort)c.S0);
            mem.WriteU16(c.A0 + 16, (ushort)c.S1);
            
            c.RA = 0x80014768; MediEvil_game.func_800A4F4C(c, m);
            // The sum S0 + S2 + S1 goes through a multiply-high by a fixed constant with a sign
            // correction. 0x100000 is divided by that result, and half the quotient is stored at
            // +38. If that result is zero, the division is skipped and LO keeps its previous
            // value.
            c.S0 = c.S0 + c.S2;
            c.RA = 0x80014770; MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x55550000; c.V1 = c.V1 | 21846;
            c.S0 = c.S0 + c.S1;
            long p2 = (long)(int)c.S0 * (long)(int)c.V1;
            c.LO = (uint)p2; c.HI = (uint)(p2 >> 32);
            c.S0 = (uint)((int)c.S0 >> 31);
            c.V1 = c.HI; c.S0 = c.V1 - c.S0;
            c.V1 = 0x100000;
            if (c.S0 != 0) { if (c.V1 == 0x80000000 && c.S0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.S0); c.HI = (uint)((int)c.V1 % (int)c.S0); } }
            c.S0 = c.LO;
            // The value returned by the last call, masked to 0..7 plus 4, gives the step at +36 in
            // 4..11. func_800148CC adds this step to z on each pass.
            c.V0 = c.V0 & 7; c.V0 = c.V0 + 4;
            mem.WriteU16(c.S3 + 36, (ushort)c.V0);
            c.V0 = (uint)((int)c.S0 >> 1);
            mem.WriteU16(c.S3 + 38, (ushort)c.V0);

            c.RA = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Sets up all ten records at the base taken from word 144 of the 0x1F800000+164 structure.
        /// One call to func_800A8648 with 665 gives S5, shared by every record. For each record, S2
        /// walks the record start and S1 its +44 field. The word at base+512 is set to 1 at the
        /// end, which makes func_800148CC reseed every record on its next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800147C8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48;
            c.V0 = 0x1F800000; c.V0 = mem.ReadU32(c.V0 + 164);
            c.A0 = 665;
            mem.WriteU32(c.SP + 28, c.S3); c.S3 = 0;
            mem.WriteU32(c.SP + 40, c.S6);
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            
            c.S4 = mem.ReadU32(c.V0 + 144);
            c.S6 = 0x800F0000;
            c.RA = 0x80014808; MediEvil_game.func_800A8648(c, m);
            c.S5 = c.V0;
            c.S2 = c.S4; c.S1 = c.S4 + 44;
            
            while (true)
            {
                // Polled once per pass so pending interrupts are handled during the loop.
                Interrupts.Poll(c, m);
                // func_800A8DC0 gets S5, record+4, 128 and 0. Its result is stored at record+0 and
                // passed, with the word at 0x800F0000 - 9292, to func_8009F530. The result of that
                // call becomes the object pointer at record+44.
                c.A0 = c.S5; c.S0 = c.S2 + 4; c.A1 = c.S0; c.A2 = 128; c.A3 = 0;
                c.RA = 0x8001482C; MediEvil_game.func_800A8DC0(c, m);
                c.A0 = c.V0; c.A2 = 0; c.A1 = mem.ReadU32(c.S6 - 9292);
                // S3 counts records set up; the loop exits when it reaches 10.
                c.S3 = c.S3 + 1; mem.WriteU32(c.S2, c.A0);
                c.RA = 0x80014844; MediEvil_game.func_8009F530(c, m);
                mem.WriteU32(c.S1, c.V0);
                // On the new object, bit 2 is set in the halfword at +30 and bit 64 in the
                // halfword at +14. Word +24 is pointed at base+480, the area right after the ten
                // 48-byte records.
                c.V1 = mem.ReadU16(c.V0 + 30); c.A0 = 2; c.V1 = c.V1 | c.A0;
                mem.WriteU16(c.V0 + 30, (ushort)c.V1);
                c.V1 = mem.ReadU32(c.S1); c.A1 = 11; c.V0 = mem.ReadU16(c.V1 + 14);
                c.A2 = c.S0; c.V0 = c.V0 | 64; mem.WriteU16(c.V1 + 14, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S1); c.V0 = c.S4 + 480; mem.WriteU32(c.V1 + 24, c.V0);
                // func_800B2F7C gets A0=2, A1=11 and record+4. Its result is stored both at
                // record+40 and in word +32 of the object.
                c.RA = 0x80014880; MediEvil_game.func_800B2F7C(c, m);
                c.V1 = mem.ReadU32(c.S1); c.S2 = c.S2 + 48; mem.WriteU32(c.S1 - 4, c.V0); mem.WriteU32(c.V1 + 32, c.V0);
                c.V0 = (uint)(c.S3 < 10 ? 1 : 0);
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 48;
            }
            c.S1 = c.S1 + 48;
            c.V0 = 1;
            // This flag is read and cleared by func_800148CC.
            mem.WriteU32(c.S4 + 512, c.V0);
            c.RA = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Updates the records on each call unless bit 0 of word +84 of the 0x1F800000+164
        /// structure is set. It first calls func_800485EC with the words at +36, +40 and +44 of the
        /// structure at word +1328 of the pointer at 0x800F0000 - 9412, plus 1. If func_800147C8
        /// left base+512 at 1, it reseeds all ten records with flag 0. It then advances every
        /// record's z by its signed step at +36 and reseeds with flag 1 any record more than 4000
        /// past the reference z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800148CC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000; c.V1 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.V1 + 84);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000; c.V0 = mem.ReadU32(c.V0 - 9412); c.V0 = mem.ReadU32(c.V0 + 1328);
                c.A0 = mem.ReadU32(c.V0 + 36);
                c.A1 = mem.ReadU32(c.V0 + 40);
                c.A2 = mem.ReadU32(c.V0 + 44);
                c.S0 = mem.ReadU32(c.V1 + 144);
                c.A3 = 1;
                c.RA = 0x80014928; MediEvil_game.func_800485EC(c, m);
                
                c.V1 = mem.ReadU32(c.S0 + 512);
                c.V0 = 1;
                // Only the exact value 1 triggers the full reseed, and clearing the flag after all
                // ten records makes it happen once.
                if (c.V1 != c.V0) { c.S2 = 0; }
                else
                {
                    c.S2 = 0;
                    c.S1 = c.S0;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S1; c.A1 = 0;
                        c.RA = 0x80014948; func_80014610(c, m);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)(c.S2 < 10 ? 1 : 0);
                        if (c.V0 == 0) break;
                        c.S1 = c.S1 + 48;
                    }
                    c.S1 = c.S1 + 48;
                    mem.WriteU32(c.S0 + 512, 0);
                    c.S2 = 0;
                }

                c.S1 = c.S0;
                c.S3 = 0x1F800000;
                c.S0 = c.S1 + 32;
                // S0 points at each record's z at +32 and S1 at the record itself; both advance by
                // 48 per pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // z=13995 with step 7 gives 14002. With reference 10000 the difference 4002 is
                    // not below 4001, so the record is reseeded at 6000.
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 4);
                    c.V0 = mem.ReadU32(c.S0);
                    c.A0 = mem.ReadU32(c.S3 + 164);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0, c.V0);
                    c.V1 = mem.ReadU32(c.A0 + 44);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 < 4001 ? 1 : 0);
                    if (c.V0 != 0) { c.A0 = c.S1; }
                    else
                    {
                        c.A0 = c.S1; c.A1 = 1;
                        c.RA = 0x800149A0; func_80014610(c, m);
                    }
                    c.S2 = c.S2 + 1; c.S0 = c.S0 + 48;
                    c.V0 = (uint)(c.S2 < 10 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.S1 = c.S1 + 48;
                }
                c.S1 = c.S1 + 48;
            }
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Refreshes the shared block after the records and sets three bytes of each record's
        /// object from its distance. Like func_800148CC, it skips everything when bit 0 of word +84
        /// is set. The block part runs only when word +124 of the structure at 0x800F0000 - 9292 is
        /// nonzero. It fills base+480 through func_800A45E8, directly or via func_800A4E3C, and
        /// copies words +36..+44 of the structure at 0x800F0000 - 9656 to base+500..508.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800149D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000; c.A1 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 88;
            mem.WriteU32(c.SP + 80, c.RA);
            mem.WriteU32(c.SP + 76, c.S3);
            mem.WriteU32(c.SP + 72, c.S2);
            mem.WriteU32(c.SP + 68, c.S1);
            mem.WriteU32(c.SP + 64, c.S0);
            
            c.V0 = mem.ReadU32(c.A1 + 84);
            c.V0 = c.V0 & 1;
            
            if (c.V0 != 0)
            {
                c.S2 = 0x800F0000;
            }
            else
            {
                c.S2 = 0x800F0000;
                c.V1 = mem.ReadU32(c.S2 - 9292);
                c.V0 = mem.ReadU32(c.V1 + 124);
                c.S1 = mem.ReadU32(c.A1 + 144);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU16(c.V1 + 8);
                    c.V0 = c.V0 & 32;
                    // With bit 32 of the halfword at +8 clear, func_800A45E8 writes a temporary at
                    // SP+16 and func_800A4E3C combines it with a second input into base+480. With
                    // the bit set, func_800A45E8 writes base+480 directly.
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800F0000;
                        c.A0 = mem.ReadU32(c.V0 - 9656);
                        c.A1 = c.SP + 16; c.A0 = c.A0 + 16;
                        c.RA = 0x80014A58; MediEvil_game.func_800A45E8(c, m);
                        
                        c.A0 = mem.ReadU32(c.S2 - 9292);
                        c.V0 = mem.ReadU16(c.A0 + 8);
                        c.V0 = c.V0 & 256;
                        // Bit 256 chooses the second input. When clear, the structure's +128 is
                        // used as is. When set, a block is built at 0x1F800000+96 with words 4096,
                        // 0, 4096, 0 and halfword 4096 at +16. That block is passed with the
                        // negated signed halfword at +196 to func_800A43E8, then with +128 to
                        // func_800A4F4C, and is used as the input.
                        if (c.V0 == 0)
                        {
                            c.S0 = 0x1F800000;
                            c.A0 = c.A0 + 128;
                        }
                        else
                        {
                            c.S0 = 0x1F800000;
                            c.V0 = 4096; mem.WriteU32(c.S0 + 96, c.V0);
                            c.S0 = c.S0 + 96;
                            mem.WriteU32(c.S0 + 4, 0); mem.WriteU32(c.S0 + 8, c.V0);
                            mem.WriteU32(c.S0 + 12, 0); mem.WriteU16(c.S0 + 16, (ushort)c.V0);
                            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 196);
                            c.A1 = c.S0; c.A0 = 0u - c.A0;
                            c.RA = 0x80014AA0; MediEvil_game.func_800A43E8(c, m);
                            
                            c.A0 = mem.ReadU32(c.S2 - 9292); c.A1 = c.S0;
                            c.A0 = c.A0 + 128;
                            c.RA = 0x80014AB0; MediEvil_game.func_800A4F4C(c, m);
                            c.A0 = c.S0;
                        }
                        c.A1 = c.SP + 16; c.A2 = c.S1 + 480;
                        c.RA = 0x80014AC8; MediEvil_game.func_800A4E3C(c, m);
                        c.V0 = 0x800F0000;
                    }
                    else
                    {
                        c.V0 = 0x800F0000; c.A0 = mem.ReadU32(c.V0 - 9656);
                        c.A1 = c.S1 + 480; c.A0 = c.A0 + 16;
                        c.RA = 0x80014A40; MediEvil_game.func_800A45E8(c, m);
                        c.V0 = 0x800F0000;
                    }
                    c.V1 = mem.ReadU32(c.V0 - 9656);
                    c.V0 = mem.ReadU32(c.V1 + 36);
                    mem.WriteU32(c.S1 + 500, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 40);
                    mem.WriteU32(c.S1 + 504, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 44);
                    mem.WriteU32(c.S1 + 508, c.V0);
                }
                c.S2 = 0;
                // For each record, SP+48 gets the words at +24..+32 minus words +36..+44 of the
                // 0x800F0000 - 9656 structure. func_800A8948 then transforms this vector in place,
                // with that structure's +16 as its first argument. S0 points at the record's +44
                // field, so S0-20 is +24 and S0-6 is +38.
                c.S3 = c.SP + 48; c.S0 = c.S1 + 44;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x800F0000;
                    c.A0 = mem.ReadU32(c.V0 - 9656);
                    c.V0 = mem.ReadU32(c.S0 - 20);
                    c.V1 = mem.ReadU32(c.A0 + 36);
                    c.A1 = c.S3;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 48, c.V0);
                    
                    c.V0 = mem.ReadU32(c.S0 - 16);
                    c.V1 = mem.ReadU32(c.A0 + 40);
                    c.A2 = c.S3;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 52, c.V0);

                    c.V0 = mem.ReadU32(c.S0 - 12);
                    c.V1 = mem.ReadU32(c.A0 + 44);
                    c.A0 = c.A0 + 16;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 56, c.V0);
                    
                    c.RA = 0x80014B4C; MediEvil_game.func_800A8948(c, m);
                    c.A0 = mem.ReadU32(c.SP + 56);
                    // The factor V1 is 256 up to a resulting z of 2000, then drops by one per 8
                    // units and stays at 0 from 4048 onward. For example, z=2800 gives 256 - 800/8
                    // = 156.
                    c.V0 = (uint)((int)c.A0 < 2001 ? 1 : 0);
                    if (c.V0 != 0) { c.V1 = 256; }
                    else
                    {
                        c.V1 = 256; c.A1 = c.A0 - 2000;
                        if ((int)c.A1 >= 0) { c.V1 = c.A1; }
                        else { c.V1 = c.A1; c.V1 = c.A0 - 1993; }
                        c.V1 = (uint)((int)c.V1 >> 3);
                        c.V0 = 256; c.V1 = c.V0 - c.V1;
                        if ((int)c.V1 < 0) { c.V1 = 0; }
                    }
                    // The signed halfword at +38 times the factor, shifted right by 8, is written
                    // as the same byte to +16, +17 and +18 of the record's object. Only the low 8
                    // bits are kept. For example, 100 and 156 give 15600 >> 8 = 60.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 - 6);
                    long l = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)l; c.HI = (uint)(l >> 32);
                    c.V0 = mem.ReadU32(c.S0);
                    c.A3 = c.LO; c.V1 = (uint)((int)c.A3 >> 8);
                    mem.WriteU8(c.V0 + 16, (byte)c.V1);
                    c.V0 = mem.ReadU32(c.S0);
                    c.S2 = c.S2 + 1;
                    mem.WriteU8(c.V0 + 17, (byte)c.V1);
                    c.V0 = mem.ReadU32(c.S0);
                    mem.WriteU8(c.V0 + 18, (byte)c.V1);
                    c.V0 = (uint)(c.S2 < 10 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.S0 = c.S0 + 48;
                }
                c.S0 = c.S0 + 48;
            }
            c.RA = mem.ReadU32(c.SP + 80);
            c.S3 = mem.ReadU32(c.SP + 76);
            c.S2 = mem.ReadU32(c.SP + 72);
            c.S1 = mem.ReadU32(c.SP + 68);
            c.S0 = mem.ReadU32(c.SP + 64);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Passes the word at +0 of each of the ten records, in order, to func_800A8EB4. The record
        /// base comes from word 144 of the 0x1F800000+164 structure. S1 counts 1 through 10, and
        /// the record pointer is advanced before each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014BE4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000; c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1); c.S1 = 0;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.S1 = c.S1 + 1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 48;
                c.RA = 0x80014C14; MediEvil_game.func_800A8EB4(c, m);
                c.V0 = (uint)(c.S1 < 10 ? 1 : 0);
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 1;
            }
            c.S1 = c.S1 + 1;
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Same walk as func_80014BE4, but it passes each record's word at +40, the result stored
        /// by func_800B2F7C, to func_800B3078.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C34(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000; c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1); c.S1 = 0;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.S1 = c.S1 + 1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S0 + 40);
                c.S0 = c.S0 + 48;
                c.RA = 0x80014C64; MediEvil_game.func_800B3078(c, m);
                c.V0 = (uint)(c.S1 < 10 ? 1 : 0);
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 1;
            }
            c.S1 = c.S1 + 1;
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
