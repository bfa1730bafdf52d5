/*
 * Implements a group of graphics routines that share one CpuContext and PSMemory. Some methods
 * pass straight to LibGpu; the rest take arguments in A0–A3 (a fifth on the caller's stack),
 * return in V0, and save S registers and RA in a stack frame they release on exit. Several read a
 * table pointer from the word 9520 below 2149384192 and call its entries through Dispatcher.Call.
 * The list and DrawOTagEnv routines first check the byte 9510 below that base and, when it is 2 or
 * more, call the function stored 9516 below it. DrawOTagEnv and GetDrawEnv share a 92-byte area
 * through func_801B5E60, and func_801B2FD8 to func_801B3174 fill small packets whose byte 3 holds
 * a word count.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Sdk;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Hands the whole register context and memory to LibGpu.ClearImage, so arguments and
        /// result pass through the CpuContext registers unchanged; the other one-line methods here
        /// do the same with their LibGpu counterparts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage_main(CpuContext c, IMemory m)
        {
            LibGpu.ClearImage(c, m);
        }
        /// <summary>
        /// Takes a rectangle pointer in A0 and three byte values in A1–A3. It runs checkRECT_main
        /// on the rectangle, then packs the values into one word and passes that word and the
        /// rectangle to the function at offset 8 of the table; V0 is whatever that call leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage2(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            // Allocates a 40-byte frame; S0–S3 and RA are saved at offsets 16–32 and reloaded from
            // the same slots before returning.
            c.SP = c.SP - 40;
            PSM.WriteU32(c.SP + 28, c.S3);
            // The arguments move into S registers so they survive the checkRECT_main call, which
            // reuses A0–A3.
            c.S3 = c.A0;
            c.A0 = 2149318656;
            c.A0 = c.A0 + 152;
            PSM.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            c.A1 = c.S3;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A2;
            PSM.WriteU32(c.SP + 20, c.S1);
            PSM.WriteU32(c.SP + 32, c.RA);
            c.S1 = c.A3;
            // RA is loaded with the guest return address before each call, as the calling
            // convention expects.
            c.RA = 2149262488;
            checkRECT_main(c, m);
            c.A1 = c.S3;
            // Puts A3's low byte in bits 16–23, A2's low byte in bits 8–15 with bit 31 set, and
            // A1's low byte in bits 0–7; A1=16, A2=32, A3=48 gives 0x80302010.
            c.S1 = c.S1 & 255;
            c.S1 = c.S1 << 16;
            c.S0 = c.S0 & 255;
            c.S0 = c.S0 << 8;
            c.V0 = 2147483648;
            c.S0 = c.S0 | c.V0;
            c.S1 = c.S1 | c.S0;
            c.S2 = c.S2 & 255;
            c.V1 = 2149384192;
            // The table pointer comes from the word 9520 below 2149384192; its offset 12 supplies
            // A0, offset 8 is the callee, and A2 is fixed at 8.
            c.V1 = PSM.ReadU32(c.V1 -9520);
            c.A2 = 8;
            c.A0 = PSM.ReadU32(c.V1 + 12);
            c.V0 = PSM.ReadU32(c.V1 + 8);
            c.A3 = c.S1 | c.S2;
            c.RA = 2149262556;
            Dispatcher.Call(c, m, c.V0);
            c.RA = PSM.ReadU32(c.SP + 32);
            c.S3 = PSM.ReadU32(c.SP + 28);
            c.S2 = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage_main(CpuContext c, IMemory m)
        {
            LibGpu.LoadImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreImage(CpuContext c, IMemory m)
        {
            LibGpu.StoreImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveImage_main(CpuContext c, IMemory m)
        {
            LibGpu.MoveImage(c, m);
        }
        /// <summary>
        /// Links a list of A1 words at A0: each entry's low 24 bits take the next entry's address
        /// with the top byte cleared, and the last entry links to a shared terminator word. On
        /// return V0 holds the last entry's address. A1 must be at least 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTag(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.V0 = 2149384192;
            // The byte is read before the frame is set up; a value of 2 or more triggers the extra
            // call below.
            c.V0 = PSM.ReadU8(c.V0 -9510);
            c.SP = c.SP - 32;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            PSM.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                PSM.WriteU32(c.SP + 24, c.RA);
            }
            else
            {
                PSM.WriteU32(c.SP + 24, c.RA);
                c.V0 = 2149384192;
                // Calls the function stored 9516 below 2149384192 with the address 2149318656 +
                // 200, the list pointer and the count; its V0 is not used.
                c.V0 = PSM.ReadU32(c.V0 -9516);
                c.A0 = 2149318656;
                c.A0 = c.A0 + 200;
                c.A1 = c.S0;
                c.A2 = c.S1;
                c.RA = 2149263028;
                Dispatcher.Call(c, m, c.V0);
            }
            // The loop covers every entry but the last, so a count of 1 skips it and leaves S0 on
            // the first entry. With 3 entries at 0x80100000 the words become 0x00100004,
            // 0x00100008 and then the terminator link.
            c.S1 = c.S1 - 1;
            if (c.S1 == 0)
            {
                c.A1 = 16711680;
            }
            else
            {
                c.A1 = 16711680;
                c.A1 = c.A1 | 65535;
                c.A2 = 4278190080;
                while (true)
                {
                    // Interrupts are polled once per entry, before that entry is written.
                    Interrupts.Poll(c, m);
                    c.S1 = c.S1 - 1;
                    c.A0 = c.S0 + 4;
                    // Byte 3 is zeroed, then the word keeps its bits under 0xFF000000 and takes
                    // the low 24 bits (mask 0xFFFFFF) of the next entry's address.
                    PSM.WriteU8(c.S0 + 3, (byte)0);
                    c.V0 = PSM.ReadU32(c.S0);
                    c.V1 = c.A0 & c.A1;
                    c.V0 = c.V0 & c.A2;
                    c.V0 = c.V0 | c.V1;
                    PSM.WriteU32(c.S0, c.V0);
                    if (c.S1 == 0)
                    {
                        break;
                    }
                    // S0 advances only while entries remain; after the break the line below still
                    // advances it, so S0 ends on the last entry.
                    c.S0 = c.A0;
                }
                c.S0 = c.A0;
            }
            // Builds the terminator. The word 9320 below 2149384192 gets 0x04000000 plus the low
            // 24 bits of the address 9340 below that base, and the entry in S0 gets the low 24
            // bits of the terminator's own address.
            c.A2 = 16711680;
            c.A2 = c.A2 | 65535;
            c.V0 = c.S0;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 9320;
            c.V1 = 2149384192;
            c.V1 = c.V1 - 9340;
            c.V1 = c.V1 & c.A2;
            c.A0 = 67108864;
            c.V1 = c.V1 | c.A0;
            PSM.WriteU32(c.A1, c.V1);
            c.A1 = c.A1 & c.A2;
            PSM.WriteU32(c.V0, c.A1);
            c.RA = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Runs the same byte check and terminator setup as ClearOTag, but leaves filling the A1
        /// entries at A0 to the function at offset 44 of the table. Afterwards the first entry, at
        /// A0, is pointed at the terminator word, and V0 returns the list pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTagR_main(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.V0 = 2149384192;
            c.V0 = PSM.ReadU8(c.V0 -9510);
            c.SP = c.SP - 32;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            PSM.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                PSM.WriteU32(c.SP + 24, c.RA);
            }
            else
            {
                PSM.WriteU32(c.SP + 24, c.RA);
                c.A0 = 2149318656;
                c.A0 = c.A0 + 224;
                c.A1 = c.S0;
                c.V0 = 2149384192;
                c.V0 = PSM.ReadU32(c.V0 -9516);
                c.A2 = c.S1;
                c.RA = 2149263232;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2149384192;
            c.V0 = PSM.ReadU32(c.V0 -9520);
            c.A0 = c.S0;
            c.V0 = PSM.ReadU32(c.V0 + 44);
            c.A1 = c.S1;
            c.RA = 2149263260;
            // S0 and S1 keep the list pointer and count across this call, since A0 and A1 are
            // reused.
            Dispatcher.Call(c, m, c.V0);
            c.A2 = 16711680;
            c.A2 = c.A2 | 65535;
            c.V0 = c.S0;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 9320;
            c.V1 = 2149384192;
            c.V1 = c.V1 - 9340;
            c.V1 = c.V1 & c.A2;
            c.A0 = 67108864;
            c.V1 = c.V1 | c.A0;
            PSM.WriteU32(c.A1, c.V1);
            c.A1 = c.A1 & c.A2;
            // This replaces whatever the table call stored in the first entry.
            PSM.WriteU32(c.V0, c.A1);
            c.RA = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawPrim(CpuContext c, IMemory m)
        {
            LibGpu.DrawPrim(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawOTag(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_main(CpuContext c, IMemory m)
        {
            LibGpu.PutDrawEnv(c, m);
        }
        /// <summary>
        /// Takes a list pointer in A0 and a block in A1. After the byte check it has func_801B336C
        /// fill the area 28 bytes into the block, chains that area's word to the list, and submits
        /// it through the function at offset 8 of the table. It then runs a 92-byte func_801B5E60
        /// call between the block and the area GetDrawEnv reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTagEnv(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 40;
            PSM.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            PSM.WriteU32(c.SP + 28, c.S3);
            // S3 holds the address of the checked byte, 9510 below 2149384192; 14 bytes past it,
            // at 9496 below the base, lies the 92-byte area used at the end.
            c.S3 = 2149384192;
            c.S3 = c.S3 - 9510;
            PSM.WriteU32(c.SP + 32, c.RA);
            PSM.WriteU32(c.SP + 20, c.S1);
            PSM.WriteU32(c.SP + 16, c.S0);
            c.V0 = PSM.ReadU8(c.S3);
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S1 = c.A1;
            }
            else
            {
                c.S1 = c.A1;
                c.A0 = 2149318656;
                c.A0 = c.A0 + 292;
                c.A1 = c.S2;
                c.V0 = 2149384192;
                c.V0 = PSM.ReadU32(c.V0 -9516);
                c.A2 = c.S1;
                c.RA = 2149263816;
                Dispatcher.Call(c, m, c.V0);
            }
            // S0 keeps the address 28 bytes into the block; func_801B336C gets it with the block
            // start, and it becomes A1 for the table call.
            c.S0 = c.S1 + 28;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2149263832;
            func_801B336C(c, m);
            c.A0 = 16711680;
            c.A0 = c.A0 | 65535;
            c.A1 = c.S0;
            c.A2 = 64;
            c.V1 = 4278190080;
            // Keeps the top byte of the word at block+28 and replaces its low 24 bits with those
            // of the list pointer, so the area built there chains to the list.
            c.V0 = PSM.ReadU32(c.S1 + 28);
            c.A0 = c.S2 & c.A0;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2149384192;
            c.V1 = PSM.ReadU32(c.V1 -9520);
            c.V0 = c.V0 | c.A0;
            PSM.WriteU32(c.S1 + 28, c.V0);
            // Table offset 24 supplies A0 and offset 8 is the callee, with A1 = block+28, A2 = 64
            // and A3 = 0; ClearImage2 calls the same entry with offset 12 and A2 = 8.
            c.A0 = PSM.ReadU32(c.V1 + 24);
            c.V0 = PSM.ReadU32(c.V1 + 8);
            c.A3 = 0;
            c.RA = 2149263900;
            Dispatcher.Call(c, m, c.V0);
            // func_801B5E60 gets the shared area as A0, the block as A1 and a length of 92;
            // GetDrawEnv passes these two in the reverse order.
            c.A0 = c.S3 + 14;
            c.A1 = c.S1;
            c.A2 = 92;
            c.RA = 2149263916;
            func_801B5E60(c, m);
            c.RA = PSM.ReadU32(c.SP + 32);
            c.S3 = PSM.ReadU32(c.SP + 28);
            c.S2 = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Calls func_801B5E60 with the caller's A0, the 92-byte area 9496 below 2149384192 and a
        /// length of 92, then returns the caller's pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrawEnv(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 24;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 9496;
            PSM.WriteU32(c.SP + 20, c.RA);
            c.A2 = 92;
            c.RA = 2149263976;
            func_801B5E60(c, m);
            c.V0 = c.S0;
            c.RA = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDispEnv_main(CpuContext c, IMemory m)
        {
            LibGpu.PutDispEnv(c, m);
        }
        /// <summary>
        /// Works like GetDrawEnv but with the 20-byte area 9404 below 2149384192: it calls
        /// func_801B5E60 with A0, that area and 20, and returns A0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B2F74(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 24;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 2149384192;
            c.A1 = c.A1 - 9404;
            PSM.WriteU32(c.SP + 20, c.RA);
            c.A2 = 20;
            c.RA = 2149265300;
            func_801B5E60(c, m);
            c.V0 = c.S0;
            c.RA = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Calls the function at offset 56 of the table and keeps only the top bit of its result.
        /// V0 is 1 when the result is negative as a signed word (0xFFFFFFFF gives 1) and 0
        /// otherwise (5 gives 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B2FA8(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.V0 = 2149384192;
            c.V0 = PSM.ReadU32(c.V0 -9520);
            c.SP = c.SP - 24;
            PSM.WriteU32(c.SP + 16, c.RA);
            c.V0 = PSM.ReadU32(c.V0 + 56);
            c.RA = 2149265352;
            Dispatcher.Call(c, m, c.V0);
            c.RA = PSM.ReadU32(c.SP + 16);
            c.V0 = c.V0 >> 31;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Fills a two-word packet at A0: byte 3 gets the count 2, the word at +4 is func_801B3748
        /// applied to A1, and +8 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B2FD8(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 24;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 2;
            c.A0 = c.A1;
            PSM.WriteU32(c.SP + 20, c.RA);
            PSM.WriteU8(c.S0 + 3, (byte)c.V0);
            c.RA = 2149265400;
            func_801B3748(c, m);
            PSM.WriteU32(c.S0 + 4, c.V0);
            PSM.WriteU32(c.S0 + 8, 0);
            c.RA = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Builds a two-word packet at A0 from a rectangle at A1 of halfwords x, y, w, h: +4 is
        /// func_801B35FC(x, y) and +8 is func_801B3694 on the inclusive far corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B3010(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 32;
            PSM.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            c.V0 = 2;
            PSM.WriteU32(c.SP + 24, c.RA);
            PSM.WriteU8(c.S1 + 3, (byte)c.V0);
            c.A0 = (uint)(short)PSM.ReadU16(c.S0);
            c.A1 = (uint)(short)PSM.ReadU16(c.S0 + 2);
            c.RA = 2149265472;
            func_801B35FC(c, m);
            PSM.WriteU32(c.S1 + 4, c.V0);
            c.A0 = PSM.ReadU16(c.S0);
            c.V0 = PSM.ReadU16(c.S0 + 4);
            c.A1 = PSM.ReadU16(c.S0 + 2);
            // The corner is x+w-1 and y+h-1, cut to signed 16 bits by the shift pair; x=0, w=320
            // gives 319, and w=0 gives -1.
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 - 1;
            c.A0 = c.A0 << 16;
            c.V0 = PSM.ReadU16(c.S0 + 6);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 - 1;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2149265528;
            func_801B3694(c, m);
            PSM.WriteU32(c.S1 + 8, c.V0);
            c.RA = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Two-word packet at A0: +4 is func_801B372C on the two signed halfwords at A1, and +8 is
        /// zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B3090(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 24;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 2;
            PSM.WriteU32(c.SP + 20, c.RA);
            PSM.WriteU8(c.S0 + 3, (byte)c.V0);
            c.A0 = (uint)(short)PSM.ReadU16(c.A1);
            c.A1 = (uint)(short)PSM.ReadU16(c.A1 + 2);
            c.RA = 2149265592;
            func_801B372C(c, m);
            PSM.WriteU32(c.S0 + 4, c.V0);
            PSM.WriteU32(c.S0 + 8, 0);
            c.RA = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Two-word packet at A0 whose +4 word is 0xE6000000 with bit 1 set when A1 is nonzero and
        /// bit 0 set when A2 is nonzero; A1=1, A2=0 gives 0xE6000002, and both nonzero give
        /// 0xE6000003.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B30D0(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.V0 = 2;
            PSM.WriteU8(c.A0 + 3, (byte)c.V0);
            if (c.A1 == 0)
            {
                c.V1 = 3858759680;
            }
            else
            {
                c.V1 = 3858759680;
                c.V1 = c.V1 | 2;
            }
            c.V0 = (uint)(0 < c.A2 ? 1 : 0);
            c.V0 = c.V1 | c.V0;
            PSM.WriteU32(c.A0 + 4, c.V0);
            PSM.WriteU32(c.A0 + 8, 0);
        }
        /// <summary>
        /// Same packet shape, but only A1 counts and it sets bit 0: nonzero gives 0xE6000001, zero
        /// gives 0xE6000000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B30F8(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.V0 = 2;
            if (c.A1 == 0)
            {
                PSM.WriteU8(c.A0 + 3, (byte)c.V0);
                c.V0 = 3858759680;
            }
            else
            {
                PSM.WriteU8(c.A0 + 3, (byte)c.V0);
                c.V0 = 3858759680;
                c.V0 = c.V0 | 1;
            }
            PSM.WriteU32(c.A0 + 4, c.V0);
            PSM.WriteU32(c.A0 + 8, 0);
        }
        /// <summary>
        /// Two-word packet at A0: +4 is func_801B35DC(A1, A2, low 16 bits of A3) and +8 is
        /// func_801B3748 of the fifth argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B3120(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 32;
            PSM.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A0 = c.A1;
            c.V0 = 2;
            c.A1 = c.A2;
            PSM.WriteU32(c.SP + 20, c.S1);
            // The fifth argument sits at the caller's SP+16, which is SP+48 once this 32-byte
            // frame is allocated.
            c.S1 = PSM.ReadU32(c.SP + 48);
            c.A2 = c.A3 & 65535;
            PSM.WriteU32(c.SP + 24, c.RA);
            PSM.WriteU8(c.S0 + 3, (byte)c.V0);
            c.RA = 2149265744;
            func_801B35DC(c, m);
            PSM.WriteU32(c.S0 + 4, c.V0);
            c.A0 = c.S1;
            c.RA = 2149265756;
            func_801B3748(c, m);
            PSM.WriteU32(c.S0 + 8, c.V0);
            c.RA = PSM.ReadU32(c.SP + 24);
            c.S1 = PSM.ReadU32(c.SP + 20);
            c.S0 = PSM.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Fills a packet at A0 from a record at A1: six words at +4 to +24 from helper calls and
        /// the constant 0xE6000000. When the byte at record+24 is nonzero, three more words follow
        /// at +28 to +36, so byte 3 ends up as 6 or 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B3174(CpuContext c, IMemory m)
        {
            PSMemory PSM = (PSMemory)m;
            c.SP = c.SP - 40;
            PSM.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            PSM.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            PSM.WriteU32(c.SP + 32, c.RA);
            c.A0 = (uint)(short)PSM.ReadU16(c.S0);
            c.A1 = (uint)(short)PSM.ReadU16(c.S0 + 2);
            c.RA = 2149265820;
            func_801B35FC(c, m);
            PSM.WriteU32(c.S1 + 4, c.V0);
            // +8 uses the inclusive far corner x+w-1, y+h-1 of the rectangle at the record's
            // start, cut to signed 16 bits as in func_801B3010.
            c.A0 = PSM.ReadU16(c.S0 + 4);
            c.V0 = PSM.ReadU16(c.S0);
            c.A1 = PSM.ReadU16(c.S0 + 2);
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 - 1;
            c.A0 = c.A0 << 16;
            c.V0 = PSM.ReadU16(c.S0 + 6);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 - 1;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2149265876;
            func_801B3694(c, m);
            PSM.WriteU32(c.S1 + 8, c.V0);
            // +12 comes from the signed halfwords at record+8 and +10, +16 from the bytes at +23
            // and +22 and the halfword at +20, and +20 from func_801B3748 on the address
            // record+12.
            c.A0 = (uint)(short)PSM.ReadU16(c.S0 + 8);
            c.A1 = (uint)(short)PSM.ReadU16(c.S0 + 10);
            c.RA = 2149265896;
            func_801B372C(c, m);
            PSM.WriteU32(c.S1 + 12, c.V0);
            c.A0 = PSM.ReadU8(c.S0 + 23);
            c.A1 = PSM.ReadU8(c.S0 + 22);
            c.A2 = PSM.ReadU16(c.S0 + 20);
            c.RA = 2149265920;
            func_801B35DC(c, m);
            c.A0 = c.S0 + 12;
            PSM.WriteU32(c.S1 + 16, c.V0);
            c.RA = 2149265932;
            func_801B3748(c, m);
            PSM.WriteU32(c.S1 + 20, c.V0);
            c.V0 = 3858759680;
            PSM.WriteU32(c.S1 + 24, c.V0);
            c.V0 = PSM.ReadU8(c.S0 + 24);
            if (c.V0 == 0)
            {
                // T0 starts at 7, the index of the first optional word; the count stored at the
                // end is T0 - 1.
                c.T0 = 7;
            }
            else
            {
                c.T0 = 7;
                // Copies the rectangle to scratch space at SP+16 to SP+23, so fields can be
                // adjusted without changing the record.
                c.V0 = PSM.ReadU16(c.S0);
                PSM.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = PSM.ReadU16(c.S0 + 2);
                PSM.WriteU16(c.SP + 18, (ushort)c.V0);
                c.A0 = PSM.ReadU16(c.S0 + 4);
                PSM.WriteU16(c.SP + 20, (ushort)c.A0);
                c.V0 = PSM.ReadU16(c.S0 + 6);
                PSM.WriteU16(c.SP + 22, (ushort)c.V0);
                // Clamps w to 0 to limit-1, where limit is the signed halfword 9508 below
                // 2149384192. With a limit of 1024, w=-5 becomes 0, w=400 stays 400 and w=2000
                // becomes 1023.
                c.V0 = c.A0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                if ((int)c.V1 < 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.V0 = 2149384192;
                    c.V0 = (uint)(short)PSM.ReadU16(c.V0 -9508);
                    c.V0 = c.V0 - 1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = 2149384192;
                    c.V1 = PSM.ReadU16(c.V1 -9508);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 - 1;
                    }
                    else
                    {
                        c.V0 = c.V1 - 1;
                        c.V0 = c.A0;
                    }
                }
                // The clamped w is stored first, then h is clamped the same way against the
                // halfword 9506 below 2149384192.
                c.V1 = (uint)(short)PSM.ReadU16(c.SP + 22);
                c.A0 = PSM.ReadU16(c.SP + 22);
                if ((int)c.V1 < 0)
                {
                    PSM.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.V0 = 0;
                }
                else
                {
                    PSM.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.V0 = 2149384192;
                    c.V0 = (uint)(short)PSM.ReadU16(c.V0 -9506);
                    c.V0 = c.V0 - 1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = 2149384192;
                    c.V1 = PSM.ReadU16(c.V1 -9506);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 - 1;
                    }
                    else
                    {
                        c.V0 = c.V1 - 1;
                        c.V0 = c.A0;
                    }
                }
                // A2, A3 and A1 become the byte offsets 28, 32 and 36 of words 7, 8 and 9, and T0
                // ends at 10.
                c.A2 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A1 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                PSM.WriteU16(c.SP + 22, (ushort)c.V0);
                // x and y in the scratch copy are reduced by the halfwords at record+8 and +10,
                // wrapping to 16 bits; x=100 with an offset of 40 becomes 60.
                c.V0 = PSM.ReadU16(c.SP + 16);
                c.V1 = PSM.ReadU16(c.S0 + 8);
                c.A2 = c.A2 + c.S1;
                c.V0 = c.V0 - c.V1;
                PSM.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = PSM.ReadU16(c.SP + 18);
                c.V1 = PSM.ReadU16(c.S0 + 10);
                c.A0 = 1610612736;
                c.V0 = c.V0 - c.V1;
                PSM.WriteU16(c.SP + 18, (ushort)c.V0);
                // Word 7 is 0x60000000 with the bytes at record+27, +26 and +25 in bits 16–23,
                // 8–15 and 0–7; bytes 1, 2 and 3 at +25, +26 and +27 give 0x60030201.
                c.V0 = PSM.ReadU8(c.S0 + 27);
                c.V1 = PSM.ReadU8(c.S0 + 26);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = PSM.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                PSM.WriteU32(c.A2, c.V0);
                // Words 8 and 9 are the adjusted x,y and the clamped w,h, each pair read back from
                // the scratch space as one word.
                c.V0 = PSM.ReadU32(c.SP + 16);
                c.A3 = c.A3 + c.S1;
                PSM.WriteU32(c.A3, c.V0);
                c.V0 = PSM.ReadU32(c.SP + 20);
                c.A1 = c.A1 + c.S1;
                PSM.WriteU32(c.A1, c.V0);
            }
            // Stores the word count after the header: 6 without the optional words, 9 with them.
            c.V0 = c.T0 - 1;
            PSM.WriteU8(c.S1 + 3, (byte)c.V0);
            c.RA = PSM.ReadU32(c.SP + 32);
            c.S1 = PSM.ReadU32(c.SP + 28);
            c.S0 = PSM.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }
    }
}
