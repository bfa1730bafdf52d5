/*
 * Keeps a ten-slot, reference-counted table of shared blocks that are matched by a masked two-word
 * key. It also spawns randomised 40-byte records into a ring buffer owned by such a block, and
 * builds and links a second kind of block. func_8002B980 returns the block for a key, either
 * raising its use count or creating and filling a new one; func_8002BA9C lowers that count again,
 * so each lookup needs one release, as func_8002BAEC does. func_8002BAEC fills free ring records
 * from the shared seed at GP+1020 and the halfword table at global 2148466688+14756. func_8002BF28
 * sizes, fills and pushes a block onto a list, and func_8002C01C resets its counters.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Finds or creates the shared block for the key at A0 and returns it in V0, or returns 0 when
    /// the table pointer is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B980(CpuContext c, IMemory m) {
        PSMemory n=(PSMemory)m;
        // Reserves a 32-byte frame; S0, S1 and RA are saved at 16, 20 and 24 and restored at label
        // B on every exit.
        c.SP=unchecked(c.SP-32);
        n.WriteU32(c.SP+20,c.S1);
        c.S1=c.A0;
        // V0 takes the table pointer from a global; the table is 10 slots of 8 bytes, a use count
        // at +0 and a block pointer at +4.
        c.V0=2148466688;
        c.V0=n.ReadU32(unchecked(c.V0-8012));
        // T0 holds the index of a free slot found by the scan; it starts at -1.
        c.T0=4294967295;
        n.WriteU32(c.SP+24,c.RA);
        if(c.V0!=0){
            n.WriteU32(c.SP+16,c.S0);
            goto A;
        }
        n.WriteU32(c.SP+16,c.S0);
        c.V0=0;
        goto B;
// Match path: the slot's count is incremented and its block pointer is returned in V0.
L__func_8002B980_1:
        Interrupts.Poll(c, m);
        c.V1=n.ReadU32(c.S0);
        c.V0=n.ReadU32(c.S0+4);
        c.V1=unchecked(c.V1+1);
        n.WriteU32(c.S0,c.V1);
        goto B;
A:
        c.A3=0;
        c.S0=c.V0;
        // A2 becomes the mask 0x00FFFFFF, so only the low three bytes of each compared word
        // matter.
        c.A2=16711680;
        c.A2=c.A2|65535;
        c.A1=unchecked(c.S0+4);
        while(true) {
            Interrupts.Poll(c, m);
            c.V0=n.ReadU32(c.S0);
            // A slot with count 0 and pointer 0 is free; its index goes into T0 and the comparison
            // is skipped. Because the scan goes on, T0 ends as the highest free index.
            if(c.V0==0){
                c.V0=n.ReadU32(c.A1);
                if(c.V0==0){
                    c.T0=c.A3;
                    goto L__func_8002B980_2;
                }
            }
            c.A0=n.ReadU32(c.A1);
            c.V1=n.ReadU32(c.S1);
            // The key's word 0 is compared with the block's word at +48, and the key's word at +8
            // with the block's word at +56, both masked.
            c.V0=n.ReadU32(c.A0+48);
            c.V1=c.V1&c.A2;
            c.V0=c.V0&c.A2;
            if(c.V1==c.V0){
                c.V1=n.ReadU32(c.S1+8);
                c.V0=n.ReadU32(c.A0+56);
                c.V1=c.V1&c.A2;
                c.V0=c.V0&c.A2;
                if(c.V1==c.V0){
                    goto L__func_8002B980_1;
                }
            }
L__func_8002B980_2:
            c.A3=unchecked(c.A3+1);
            c.A1=unchecked(c.A1+8);
            // The scan stops after slots 0 to 9 unless a match jumps out earlier.
            c.V0=((int)c.A3<10)?1u:0u;
            if(c.V0==0){
                break;
            }
            c.S0=unchecked(c.S0+8);
        }
        c.S0=unchecked(c.S0+8);
        c.A0=76;
        c.A1=0;
        c.V0=2148466688;
        c.V1=n.ReadU32(unchecked(c.V0-8012));
        // The slot address is table + T0*8, so T0=3 gives table+24. Its count is set to 1 before
        // the block exists.
        c.V0=c.T0<<3;
        c.S0=unchecked(c.V1+c.V0);
        c.V0=1;
        n.WriteU32(c.S0,c.V0);
        c.RA=2147662440;
        // func_800A403C is called with 76 and 0; its V0 result becomes the slot's block pointer,
        // and the block's first halfword is cleared.
        func_800A403C(c, m);
        c.A0=c.S1;
        c.A2=2148466688;
        n.WriteU32(c.S0+4,c.V0);
        n.WriteU16(c.V0,(ushort)0);
        c.A1=n.ReadU32(c.S0+4);
        c.A2=unchecked(c.A2+14756);
        c.RA=2147662468;
        // func_800534A4 gets the key, the new block and the global at 2148466688+14756; afterwards
        // the block pointer is reloaded from the slot as the return value.
        func_800534A4(c, m);
        c.V0=n.ReadU32(c.S0+4);
B:
        c.RA=n.ReadU32(c.SP+24);
        c.S1=n.ReadU32(c.SP+20);
        c.S0=n.ReadU32(c.SP+16);
        c.SP=unchecked(c.SP+32);
    }

    /// <summary>
    /// Releases one reference: scans up to 10 slots for the one whose block pointer equals A0 and
    /// decrements its count. The block stays in the slot, so a later lookup of the same key reuses
    /// it. A null table or no match writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002BA9C(CpuContext c, IMemory m) {
        PSMemory n=(PSMemory)m;
        c.V0=2148466688;
        c.V0=n.ReadU32(unchecked(c.V0-8012));
        if(c.V0==0){
            c.A1=0;
            return;
        }
        c.A1=0;
        c.V1=c.V0;
        while(true) {
            Interrupts.Poll(c, m);
            // Only the pointer word is compared; A1 counts visited slots on both paths so the
            // bound check sees the same count.
            c.V0=n.ReadU32(c.V1+4);
            if(c.V0!=c.A0){
                c.A1=unchecked(c.A1+1);
            }
            else {
                c.A1=unchecked(c.A1+1);
                c.V0=n.ReadU32(c.V1);
                c.V0=unchecked(c.V0-1);
                n.WriteU32(c.V1,c.V0);
                return;
            }
            c.V0=((int)c.A1<10)?1u:0u;
            if(c.V0==0){
                break;
            }
            c.V1=unchecked(c.V1+8);
        }
        c.V1=unchecked(c.V1+8);
    }

    /// <summary>
    /// A0 (kept in S7) points to three origin words, A1 (FP) scales the random horizontal offset,
    /// A2 is a flag set, and A3 (S5) is how many ring records to try, with 0 meaning 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002BAEC(CpuContext c, IMemory m) {
        PSMemory n=(PSMemory)m;
        long p;
        // The flags word is parked at SP+96, the caller's argument slot for A2, and is re-read
        // each time a bit is tested.
        c.SP=unchecked(c.SP-88);
        n.WriteU32(c.SP+76,c.S7);
        c.S7=c.A0;
        n.WriteU32(c.SP+80,c.FP);
        c.FP=c.A1;
        n.WriteU32(c.SP+68,c.S5);
        c.S5=c.A3;
        n.WriteU32(c.SP+84,c.RA);
        n.WriteU32(c.SP+72,c.S6);
        n.WriteU32(c.SP+64,c.S4);
        n.WriteU32(c.SP+60,c.S3);
        n.WriteU32(c.SP+56,c.S2);
        n.WriteU32(c.SP+52,c.S1);
        n.WriteU32(c.SP+48,c.S0);
        if(c.S5!=0){
            n.WriteU32(c.SP+96,c.A2);
        }
        else {
            n.WriteU32(c.SP+96,c.A2);
            c.S5=64;
        }
        c.T0=n.ReadU32(c.SP+96);
        // Bit 1 builds the halfwords 1024, 0, 0 at SP+16, passes them with S7 to func_800A0774,
        // then chains the result through func_800A51A8 and func_8009F530.
        c.V0=c.T0&1;
        if(c.V0==0){
            c.A0=c.S7;
        }
        else {
            c.A0=c.S7;
            c.A1=unchecked(c.SP+16);
            c.A2=0;
            c.V0=1024;
            n.WriteU16(c.SP+16,(ushort)c.V0);
            n.WriteU16(c.SP+18,(ushort)0);
            n.WriteU16(c.SP+20,(ushort)0);
            c.RA=2147662688;
            func_800A0774(c, m);
            c.A0=c.V0;
            c.A1=0;
            c.A2=2148335616;
            c.A2=unchecked(c.A2+18568);
            c.RA=2147662708;
            func_800A51A8(c, m);
            c.A0=c.V0;
            c.A2=0;
            c.V0=n.ReadU16(c.A0+10);
            c.A1=n.ReadU32(c.GP+1504);
            // Sets bit 512 of the halfword at +10 of the object returned by func_800A51A8.
            c.V0=c.V0|512;
            n.WriteU16(c.A0+10,(ushort)c.V0);
            c.RA=2147662736;
            func_8009F530(c, m);
            // Follows +8 then +44 from func_8009F530's result, writes 255 into bytes +16 to +18
            // and 262144 into the word at +20.
            c.V0=n.ReadU32(c.V0+8);
            c.V1=n.ReadU32(c.V0+44);
            c.V0=255;
            n.WriteU8(c.V1+16,(byte)c.V0);
            n.WriteU8(c.V1+17,(byte)c.V0);
            n.WriteU8(c.V1+18,(byte)c.V0);
            c.V0=262144;
            n.WriteU32(c.V1+20,c.V0);
            c.T0=n.ReadU32(c.SP+96);
        }
        // Bit 2 gates all record spawning and also the bit-4 call; without it only the bit-1 work
        // runs.
        c.V0=c.T0&2;
        if(c.V0==0){
            c.A0=unchecked(c.SP+24);
        }
        else {
            // The key at SP+24 has low bytes 7, 0, 0 in word 0 and 164, 164, 255 in the word at
            // SP+32. SP+35 is never written, and the lookup's mask ignores that byte.
            c.A0=unchecked(c.SP+24);
            c.V0=7;
            n.WriteU8(c.SP+24,(byte)c.V0);
            c.V0=4294967295;
            n.WriteU32(c.SP+28,c.V0);
            c.V0=164;
            n.WriteU8(c.SP+32,(byte)c.V0);
            n.WriteU8(c.SP+33,(byte)c.V0);
            c.V0=255;
            n.WriteU8(c.SP+25,(byte)0);
            n.WriteU8(c.SP+26,(byte)0);
            n.WriteU8(c.SP+27,(byte)0);
            n.WriteU8(c.SP+34,(byte)c.V0);
            c.RA=2147662844;
            func_8002B980(c, m);
            c.V1=c.S5;
            // The block is kept at SP+40 for the release call; S3 is the ring descriptor pointer
            // stored at its +64.
            n.WriteU32(c.SP+40,c.V0);
            c.S3=n.ReadU32(c.V0+64);
            if(c.V1==0){
                c.S5=unchecked(c.S5-1);
            }
            else {
                c.S5=unchecked(c.S5-1);
                // S4 = 0x41C64E6D = 1103515245. With the +12345 below, this is the C rand() step:
                // seed = seed*1103515245 + 12345, with output (seed >> 16) & 32767.
                c.S4=1103495168;
                c.S4=c.S4|20077;
                c.V0=2148466688;
                c.S6=unchecked(c.V0+14756);
                // Runs exactly the starting S5 times: S5 is decremented before each pass and the
                // loop ends when the value checked at the bottom is 0. For example, S5=3 runs
                // passes with 2, 1 and 0.
                while(true) {
                    Interrupts.Poll(c, m);
                    // The halfword at +52 indexes 40-byte records from the pointer at +32. It
                    // advances and wraps to 0 on reaching the count at +24, so with count 8,
                    // cursor 7 uses record 7 and resets to 0.
                    c.V1=n.ReadU16(c.S3+52);
                    c.A0=unchecked(c.V1+1);
                    c.V0=c.V1<<2;
                    c.V0=unchecked(c.V0+c.V1);
                    c.V1=n.ReadU32(c.S3+32);
                    c.V0=c.V0<<3;
                    n.WriteU16(c.S3+52,(ushort)c.A0);
                    c.S2=unchecked(c.V1+c.V0);
                    c.V0=n.ReadU16(c.S3+24);
                    c.A0=c.A0&65535;
                    if(c.A0==c.V0){
                        n.WriteU16(c.S3+52,(ushort)0);
                    }
                    // A record whose word at +32 is nonzero is busy and is skipped, but the pass
                    // still counts toward S5.
                    c.V0=n.ReadU32(c.S2+32);
                    if(c.V0!=0){
                        c.V0=c.S5;
                    }
                    else {
                        c.V0=c.S5;
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        // Word +32 gets min + rand() % (max - min), with min and max the halfwords
                        // at +28 and +30. For min 30, max 40 and rand 12345, it gets 30 + 5 = 35.
                        c.A0=n.ReadU16(c.S3+28);
                        c.V1=c.LO;
                        c.V0=unchecked(c.V1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.V0=n.ReadU32(c.GP+1020);
                        c.V1=n.ReadU16(c.S3+30);
                        c.V0=(uint)((int)c.V0>>16);
                        c.V0=c.V0&32767;
                        c.V1=unchecked(c.V1-c.A0);
                        if(c.V1!=0){
                            // Handles int.MinValue / -1, which throws in C#; a zero range skips
                            // the division.
                            if(c.V0==2147483648&&c.V1==4294967295){
                                c.LO=2147483648;
                                c.HI=0;
                            }
                            else {
                                c.LO=(uint)((int)c.V0/(int)c.V1);
                                c.HI=(uint)((int)c.V0%(int)c.V1);
                            }
                        }
                        c.A2=c.HI;
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V1=c.LO;
                        c.V0=unchecked(c.V1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.S1=n.ReadU32(c.GP+1020);
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V1=c.LO;
                        c.V0=unchecked(c.V1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.S0=n.ReadU32(c.GP+1020);
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.A0=unchecked(c.S2+16);
                        c.V1=c.LO;
                        c.V0=unchecked(c.V1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        // Each multiply by S4 whose LO plus 12345 is written to GP+1020 is one
                        // rand step. These steps are spread between other multiplies that also use
                        // LO.
                        c.V1=n.ReadU32(c.GP+1020);
                        c.V0=n.ReadU32(c.GP+1020);
                        c.A1=c.A0;
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        // S1 and S0 become ((r >> 16) & 63) - 31, in -31 to 32. Words +16 and +24
                        // get ((r >> 16) & 4095) - 2048, in -2048 to 2047, and +20 starts at 0.
                        c.S1=(uint)((int)c.S1>>16);
                        c.S1=c.S1&63;
                        c.S1=unchecked(c.S1-31);
                        c.S0=(uint)((int)c.S0>>16);
                        c.S0=c.S0&63;
                        c.S0=unchecked(c.S0-31);
                        c.V1=(uint)((int)c.V1>>16);
                        c.V0=n.ReadU16(c.S3+28);
                        c.V1=c.V1&4095;
                        c.V0=unchecked(c.V0+c.A2);
                        n.WriteU32(c.S2+32,c.V0);
                        c.T1=c.LO;
                        c.V0=unchecked(c.T1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.V0=n.ReadU32(c.GP+1020);
                        c.V1=unchecked(c.V1-2048);
                        n.WriteU32(c.S2+20,0);
                        n.WriteU32(c.S2+16,c.V1);
                        c.V0=(uint)((int)c.V0>>16);
                        c.V0=c.V0&4095;
                        c.V0=unchecked(c.V0-2048);
                        n.WriteU32(c.S2+24,c.V0);
                        c.RA=2147663200;
                        // func_800A4B9C receives S2+16 as both arguments, so it works on words
                        // +16, +20 and +24 in place before they are read back.
                        func_800A4B9C(c, m);
                        c.V0=n.ReadU32(c.S2+16);
                        // x and z are the origin word shifted into the upper 16 bits plus
                        // (component * FP) << 4; y is the origin word << 16. For origin 10,
                        // component 100 and FP 2, that is 655360 + 3200 = 658560.
                        p=(long)(int)c.V0*(int)c.FP;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.T1=c.LO;
                        c.V0=n.ReadU32(c.S2+24);
                        c.V1=n.ReadU32(c.S7);
                        p=(long)(int)c.V0*(int)c.FP;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V1=c.V1<<16;
                        c.V0=c.T1<<4;
                        c.V1=unchecked(c.V1+c.V0);
                        n.WriteU32(c.S2,c.V1);
                        c.V0=n.ReadU32(c.S7+4);
                        c.V0=c.V0<<16;
                        n.WriteU32(c.S2+4,c.V0);
                        c.V0=n.ReadU32(c.S7+8);
                        c.S1=c.S1<<16;
                        c.V0=c.V0<<16;
                        c.A0=c.LO;
                        c.V1=c.A0<<4;
                        c.V0=unchecked(c.V0+c.V1);
                        n.WriteU32(c.S2+8,c.V0);
                        // S1 and S0 are mixed through signed halfword pairs at S6 offsets 0 and 4
                        // for +16, 6 and 10 for +20, and 12 and 16 for +24. +16 and +24 become
                        // (pair sum << 1) + (old value << 6).
                        c.V0=2148466688;
                        c.V0=(uint)(short)n.ReadU16(unchecked(c.V0+14756));
                        // Shifting left then arithmetic right by 16 sign-extends the low halfword
                        // of S1 and S0.
                        c.S1=(uint)((int)c.S1>>16);
                        p=(long)(int)c.V0*(int)c.S1;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.S0=c.S0<<16;
                        c.V1=c.LO;
                        c.V0=(uint)(short)n.ReadU16(c.S6+4);
                        c.S0=(uint)((int)c.S0>>16);
                        p=(long)(int)c.V0*(int)c.S0;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V0=n.ReadU32(c.S2+16);
                        c.V0=c.V0<<6;
                        c.T1=c.LO;
                        c.V1=unchecked(c.V1+c.T1);
                        c.V1=c.V1<<1;
                        c.V1=unchecked(c.V1+c.V0);
                        n.WriteU32(c.S2+16,c.V1);
                        c.V0=(uint)(short)n.ReadU16(c.S6+6);
                        p=(long)(int)c.V0*(int)c.S1;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.A0=c.LO;
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V1=c.LO;
                        c.V0=(uint)(short)n.ReadU16(c.S6+10);
                        p=(long)(int)c.V0*(int)c.S0;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V0=unchecked(c.V1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.V0=n.ReadU32(c.GP+1020);
                        c.V0=(uint)((int)c.V0>>16);
                        c.V0=c.V0&31;
                        c.V0=unchecked(c.V0+31);
                        c.V0=c.V0<<14;
                        c.T1=c.LO;
                        c.V1=unchecked(c.A0+c.T1);
                        c.V1=c.V1<<2;
                        c.V1=unchecked(c.V1-c.V0);
                        // +20 becomes (pair sum << 2) minus ((rand & 31) + 31) << 14, so it is
                        // lowered by between 507904 and 1015808.
                        n.WriteU32(c.S2+20,c.V1);
                        c.V0=(uint)(short)n.ReadU16(c.S6+12);
                        p=(long)(int)c.V0*(int)c.S1;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.A0=c.LO;
                        c.V0=n.ReadU32(c.GP+1020);
                        p=(long)(int)c.V0*(int)c.S4;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.T1=c.LO;
                        c.V0=(uint)(short)n.ReadU16(c.S6+16);
                        p=(long)(int)c.V0*(int)c.S0;
                        c.LO=(uint)p;
                        c.HI=(uint)(p>>32);
                        c.V0=unchecked(c.T1+12345);
                        n.WriteU32(c.GP+1020,c.V0);
                        c.V0=n.ReadU32(c.GP+1020);
                        c.V0=(uint)((int)c.V0>>16);
                        c.V0=c.V0&7;
                        // Byte +39 gets rand & 7, a value from 0 to 7.
                        n.WriteU8(c.S2+39,(byte)c.V0);
                        c.V0=n.ReadU32(c.S2+24);
                        c.V0=c.V0<<6;
                        c.V1=c.LO;
                        c.V1=unchecked(c.A0+c.V1);
                        c.V1=c.V1<<1;
                        c.V1=unchecked(c.V1+c.V0);
                        n.WriteU32(c.S2+24,c.V1);
                        c.V0=c.S5;
                    }
                    if(c.V0==0){
                        break;
                    }
                    c.S5=unchecked(c.S5-1);
                }
                c.S5=unchecked(c.S5-1);
            }
            // Releases the reference taken by func_8002B980, returning the slot count to its
            // earlier value.
            c.A0=n.ReadU32(c.SP+40);
            c.RA=2147663580;
            func_8002BA9C(c, m);
            c.T0=n.ReadU32(c.SP+96);
            // Bit 4 calls func_80048548 with 202 and 1; it is tested only inside the bit-2 branch.
            c.V0=c.T0&4;
            if(c.V0==0){
                c.A0=202;
            }
            else {
                c.A0=202;
                c.A1=1;
                c.RA=2147663608;
                func_80048548(c, m);
            }
        }
        c.RA=n.ReadU32(c.SP+84);
        c.FP=n.ReadU32(c.SP+80);
        c.S7=n.ReadU32(c.SP+76);
        c.S6=n.ReadU32(c.SP+72);
        c.S5=n.ReadU32(c.SP+68);
        c.S4=n.ReadU32(c.SP+64);
        c.S3=n.ReadU32(c.SP+60);
        c.S2=n.ReadU32(c.SP+56);
        c.S1=n.ReadU32(c.SP+52);
        c.S0=n.ReadU32(c.SP+48);
        c.SP=unchecked(c.SP+88);
    }

    /// <summary>
    /// Builds a block of 76 + 44*N bytes, with N the halfword at A0+10, fills its header, and
    /// pushes it onto the list whose head word is at global 2148466688-8068+4. A1 and A2 go to +56
    /// and +60, and V0 returns the block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002BF28(CpuContext c, IMemory m) {
        PSMemory n=(PSMemory)m;
        c.SP=unchecked(c.SP-40);
        n.WriteU32(c.SP+20,c.S1);
        c.S1=c.A0;
        n.WriteU32(c.SP+24,c.S2);
        c.S2=c.A1;
        n.WriteU32(c.SP+28,c.S3);
        c.S3=c.A2;
        n.WriteU32(c.SP+32,c.RA);
        n.WriteU32(c.SP+16,c.S0);
        c.V0=n.ReadU16(c.S1+10);
        c.A1=0;
        // The size is ((3v << 2) - v) << 2 + 76 = 44v + 76 for v = N, so N=2 gives 164.
        c.A0=c.V0<<1;
        c.A0=unchecked(c.A0+c.V0);
        c.A0=c.A0<<2;
        c.A0=unchecked(c.A0-c.V0);
        c.A0=c.A0<<2;
        c.A0=unchecked(c.A0+76);
        c.RA=2147663728;
        func_800A403C(c, m);
        c.S0=c.V0;
        c.A0=c.S0;
        c.V0=n.ReadU16(c.S1+10);
        c.A1=0;
        c.A2=c.V0<<1;
        c.A2=unchecked(c.A2+c.V0);
        c.A2=c.A2<<2;
        c.A2=unchecked(c.A2-c.V0);
        c.A2=c.A2<<2;
        c.A2=unchecked(c.A2+76);
        c.RA=2147663772;
        // func_8002348C gets the block, 0 and the same size.
        func_8002348C(c, m);
        c.A0=unchecked(c.S0+28);
        c.A1=c.S1;
        c.A2=24;
        // +24 points just past the 76-byte header, where the 44-byte records start.
        c.V0=unchecked(c.S0+76);
        n.WriteU32(c.S0+24,c.V0);
        c.V0=16777216;
        n.WriteU32(c.S0+4,c.V0);
        c.V0=128;
        n.WriteU16(c.S0+8,(ushort)c.V0);
        c.V0=2147680256;
        c.V0=unchecked(c.V0-16332);
        n.WriteU32(c.S0+16,c.V0);
        n.WriteU32(c.S0+20,0);
        n.WriteU32(c.S0+52,0);
        n.WriteU32(c.S0+56,c.S2);
        n.WriteU32(c.S0+60,c.S3);
        c.RA=2147663840;
        // func_800234C4 gets block+28, the source at A0 and 24, covering +28 to +51. The +38
        // halfword read by func_8002C01C falls inside that range, at offset 10 of the source.
        func_800234C4(c, m);
        c.A0=c.S0;
        c.RA=2147663848;
        func_8002C01C(c, m);
        // Pushes to the front: the block's word 0 takes the current head, then the head takes the
        // block, so a list with head 0 ends in a 0 link.
        c.V1=2148466688;
        c.V1=unchecked(c.V1-8068);
        c.A0=n.ReadU32(c.V1+4);
        c.V0=c.S0;
        n.WriteU32(c.V0,c.A0);
        n.WriteU32(c.V1+4,c.V0);
        c.RA=n.ReadU32(c.SP+32);
        c.S3=n.ReadU32(c.SP+28);
        c.S2=n.ReadU32(c.SP+24);
        c.S1=n.ReadU32(c.SP+20);
        c.S0=n.ReadU32(c.SP+16);
        c.SP=unchecked(c.SP+40);
    }

    /// <summary>
    /// Sets words +64 and +72 to 0 and +68 to the halfword at +38 minus 1; 5 gives 4, and 0 gives
    /// 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C01C(CpuContext c, IMemory m) {
        PSMemory n=(PSMemory)m;
        c.V0=n.ReadU16(c.A0+38);
        n.WriteU32(c.A0+64,0);
        n.WriteU32(c.A0+72,0);
        c.V0=unchecked(c.V0-1);
        n.WriteU32(c.A0+68,c.V0);
    }
}
