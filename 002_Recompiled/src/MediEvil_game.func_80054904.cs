/*
 * Fills slots in a ring of 40-byte records for the object passed in A0, and also holds a
 * per-record pass that projects records, sizes a screen quad for each and links it into a
 * depth-indexed table. The entry path reads the ring descriptor from the object's +0x40 pointer.
 * Unless descriptor or object flags stop it, the path visits as many ring slots as the fifth
 * argument (stack +0x50) asks. Each slot whose word at +0x20 is zero gets a random value from a
 * descriptor range and is passed to func_8003AEE0. The slot then gets three signed words at
 * +0x10..+0x18, either from the A2 vector (optionally jittered through func_800A43B8 with masks
 * from A3) or from a case chosen by the object byte at +0x30. Every random value comes from one
 * linear congruential seed at GP+0x3FC that is reloaded and stored back on each draw, so the
 * number and order of draws fixes which value lands in which word.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80054904(CpuContext c, IMemory m) {
            // Registers live in c and memory in m; every load and store below goes through the
            // PSMemory view, so all addresses here are 32-bit values in that memory, not host
            // pointers.
            PSMemory p = (PSMemory)m;
            // Reserves a 0x40-byte frame. The callee-saved registers go into slots 0x18 to 0x3C
            // and the normal return reads them back from the same slots, so the offsets here and
            // in the restore block must stay paired.
            c.SP = c.SP - 0x40;
            p.WriteU32(c.SP + 0x34, c.S7);
            // S7 keeps the object pointer for the whole call because A0 is reused as scratch and
            // as a call argument.
            c.S7 = c.A0;
            p.WriteU32(c.SP + 0x2C, c.S5);
            // S5 holds the A2 argument, a pointer to three words. Zero selects the per-type jump
            // table instead of a copied vector.
            c.S5 = c.A2;
            p.WriteU32(c.SP + 0x30, c.S6);
            // S6 holds A3, a pointer to three halfword masks. Zero turns the jitter off.
            c.S6 = c.A3;
            p.WriteU32(c.SP + 0x38, c.FP);
            p.WriteU32(c.SP + 0x3C, c.RA);
            p.WriteU32(c.SP + 0x28, c.S4);
            p.WriteU32(c.SP + 0x24, c.S3);
            p.WriteU32(c.SP + 0x20, c.S2);
            p.WriteU32(c.SP + 0x1C, c.S1);
            p.WriteU32(c.SP + 0x18, c.S0);
            // A1 is parked in the caller's argument area at SP+0x44 so it can be reloaded as the
            // first argument of func_8003AEE0 for each filled slot.
            p.WriteU32(c.SP + 0x44, c.A1);
            // S2 is the ring descriptor. Fields used: +0x2 flags, +0x18 the index value that wraps
            // to 0, +0x1A a halfword that must be nonzero, +0x1C/+0x1E the range bounds, +0x20 the
            // slot array and +0x34 the write index.
            c.S2 = p.ReadU32(c.S7 + 0x40);
            // SP+0x50 here is the caller's SP+0x10, the fifth argument slot under the MIPS calling
            // convention. It gives the number of slots to visit.
            c.S4 = p.ReadU32(c.SP + 0x50);
            c.V0 = p.ReadU16(c.S2 + 0x2);
            // S3 points to halfwords read at +0x2, +0x8 and +0xE, used only by case L2.
            c.S3 = p.ReadU32(c.S7 + 0xC);
            c.V0 = c.V0 & 0x2;
            long prod;
            uint target;
            // Descriptor flag value 2 means nothing is filled. FP is set to the object's +0x30
            // address on both sides, so the code after the branch sees the same register.
            if (c.V0 != 0) { 
                c.FP = c.S7 + 0x30;
            } else {
                c.FP = c.S7 + 0x30;
                // A zero signed halfword at descriptor +0x1A also ends the call with no slot
                // visited.
                c.V0 = (uint)(short)p.ReadU16(c.S2 + 0x1A);
                if (c.V0 != 0) {
                    c.V0 = p.ReadU16(c.S7);
                    // Object flag 0x20 likewise skips all filling.
                    c.V0 = c.V0 & 0x20;
                    if (c.V0 == 0) {
                        if (c.S6 == 0) {
                            c.V0 = c.S4;
                        } else {
                            // Each mask halfword is halved with its sign kept by shifting left 16
                            // and then arithmetic right 17. 0x003F (63) becomes 31 and 0xFFF6
                            // (-10) becomes -5. The halves stored at SP+0x10..0x14 are subtracted
                            // later, so the jitter is centred on the base vector.
                            c.V0 = c.S4;
                            c.V0 = p.ReadU16(c.S6);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            p.WriteU16(c.SP + 0x10, (ushort)c.V0);
                            c.V0 = p.ReadU16(c.S6 + 0x2);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            p.WriteU16(c.SP + 0x12, (ushort)c.V0);
                            c.V0 = p.ReadU16(c.S6 + 0x4);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            p.WriteU16(c.SP + 0x14, (ushort)c.V0);
                            c.V0 = c.S4;
                        }
                        // A count of zero skips the loop. Otherwise the count is decremented first
                        // and tested again at L7, so the body runs exactly count times. With a
                        // count of 2: body, test 1, body, test 0, exit.
                        if (c.V0 == 0) {
                            c.S4 = c.S4 - 1;
                        } else {
                            c.S4 = c.S4 - 1;
                            // S1 holds the multiplier for the step seed = seed * 0x41C64E6D +
                            // 0x3039 on the word at GP+0x3FC. Each draw uses bits 16 and up of the
                            // new seed.
                            c.S1 = 0x41C60000;
                            c.S1 = c.S1 | 0x4E6D;
                            while (true) {
                                // Poll is called once per visited slot, before any slot state is
                                // read.
                                Poll(c, m);
                                // Slot address = base + index * 40, built as ((index << 2) +
                                // index) << 3. Index 7 with base B gives B + 280.
                                c.V1 = p.ReadU16(c.S2 + 0x34);
                                c.A0 = c.V1 + 1;
                                c.V0 = c.V1 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = p.ReadU32(c.S2 + 0x20);
                                c.V0 = c.V0 << 3;
                                // The incremented index is stored before the wrap test and reset
                                // to 0 when it equals the halfword at +0x18. With a wrap value of
                                // 8 the indices run 0..7, and 7 is followed by 0.
                                p.WriteU16(c.S2 + 0x34, (ushort)c.A0);
                                c.S0 = c.V1 + c.V0;
                                c.V0 = p.ReadU16(c.S2 + 0x18);
                                c.A0 = c.A0 & 0xFFFF;
                                if (c.A0 == c.V0) {
                                    p.WriteU16(c.S2 + 0x34, (ushort)0);
                                }
                                c.V0 = p.ReadU32(c.S0 + 0x20);
                                // A nonzero word at slot +0x20 marks the slot as taken. The slot
                                // is left untouched but still uses up one unit of the count.
                                if (c.V0 != 0) {
                                    c.V0 = c.S4;
                                } else {
                                    c.V0 = c.S4;
                                    // Draws rand15 = (seed >> 16) & 0x7FFF and stores min + rand15
                                    // % (max - min) at slot +0x20, where min and max are the
                                    // halfwords at descriptor +0x1C and +0x1E. Example: min 30,
                                    // max 50 and rand15 12345 give 12345 % 20 = 5, so 35 is
                                    // stored.
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.A0 = p.ReadU16(c.S2 + 0x1C);
                                    c.V1 = c.LO;
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V1 = p.ReadU16(c.S2 + 0x1E);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FFF;
                                    c.V1 = c.V1 - c.A0;
                                    // LO and HI change only for a nonzero divisor. The 0x80000000
                                    // / -1 pair is handled apart so the C# division cannot throw.
                                    if (c.V1 != 0) { 
                                        if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU) {
                                            c.LO = 0x80000000U; c.HI = 0;
                                        } else {
                                            c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);
                                        }
                                    }
                                    c.V1 = c.HI;
                                    // func_8003AEE0 receives A0 = the saved A1 argument, A1 = 0
                                    // and A2 = the slot address.
                                    c.A1 = 0;
                                    c.V0 = c.A0;
                                    c.V0 = c.V0 + c.V1;
                                    p.WriteU32(c.S0 + 0x20, c.V0);
                                    c.A0 = p.ReadU32(c.SP + 0x44);
                                    c.A2 = c.S0;
                                    c.RA = 0x80054A74;
                                    func_8003AEE0(c, m);
                                    // After the call, the slot words at +0x0, +0x4 and +0x8 are
                                    // each shifted left by 16, so a 3 there becomes 0x30000.
                                    c.V0 = p.ReadU32(c.S0);
                                    c.V1 = p.ReadU32(c.S0 + 0x8);
                                    c.V0 = c.V0 << 16;
                                    p.WriteU32(c.S0, c.V0);
                                    c.V0 = p.ReadU32(c.S0 + 0x4);
                                    c.V1 = c.V1 << 16;
                                    p.WriteU32(c.S0 + 0x8, c.V1);
                                    c.V0 = c.V0 << 16;
                                    // The +0x4 store is made on both sides of this test, so the
                                    // slot's first three words are final before either vector path
                                    // runs.
                                    if (c.S5 == 0) {
                                        p.WriteU32(c.S0 + 0x4, c.V0);
                                    } else {
                                        p.WriteU32(c.S0 + 0x4, c.V0);
                                        // With masks, each component is base word + (((r & mask) -
                                        // mask/2) << 8), where r is the V0 left by func_800A43B8.
                                        // Mask 63 gives an offset from -31 to 32, which is -7936
                                        // to 8192 after the shift. The three results go to slot
                                        // +0x10, +0x14 and +0x18, the last reaching its store
                                        // through L5.
                                        if (c.S6 != 0) {
                                            c.RA = 0x80054AAC;
                                            func_800A43B8(c, m);
                                            c.V1 = (uint)(short)p.ReadU16(c.S6);
                                            c.A0 = (uint)(short)p.ReadU16(c.SP + 0x10);
                                            c.V0 = c.V0 & c.V1;
                                            c.V0 = c.V0 - c.A0;
                                            c.V1 = p.ReadU32(c.S5);
                                            c.V0 = c.V0 << 8;
                                            c.V1 = c.V1 + c.V0;
                                            p.WriteU32(c.S0 + 0x10, c.V1);
                                            c.RA = 0x80054AD0;
                                            func_800A43B8(c, m);
                                            c.V1 = (uint)(short)p.ReadU16(c.S6 + 0x2);
                                            c.A0 = (uint)(short)p.ReadU16(c.SP + 0x12);
                                            c.V0 = c.V0 & c.V1;
                                            c.V0 = c.V0 - c.A0;
                                            c.V1 = p.ReadU32(c.S5 + 0x4);
                                            c.V0 = c.V0 << 8;
                                            c.V1 = c.V1 + c.V0;
                                            p.WriteU32(c.S0 + 0x14, c.V1);
                                            c.RA = 0x80054AF4;
                                            func_800A43B8(c, m);
                                            c.V1 = (uint)(short)p.ReadU16(c.S6 + 0x4);
                                            c.A0 = (uint)(short)p.ReadU16(c.SP + 0x14);
                                            c.V0 = c.V0 & c.V1;
                                            c.V0 = c.V0 - c.A0;
                                            c.V1 = p.ReadU32(c.S5 + 0x8);
                                            c.V0 = c.V0 << 8;
                                            c.V1 = c.V1 + c.V0;
                                            goto L5;
                                        }
                                        // Without masks, the three words of the A2 vector are
                                        // copied unchanged into slot +0x10..+0x18.
                                        c.V0 = p.ReadU32(c.S5);
                                        p.WriteU32(c.S0 + 0x10, c.V0);
                                        c.V0 = p.ReadU32(c.S5 + 0x4);
                                        p.WriteU32(c.S0 + 0x14, c.V0);
                                        c.V0 = p.ReadU32(c.S5 + 0x8);
                                        p.WriteU32(c.S0 + 0x18, c.V0);
                                        goto L6;
                                    }
                                    // With no vector, the byte at object +0x30 picks a case from
                                    // the word table at 0x800C5C5C. Values 14 and up select
                                    // nothing, and +0x10..+0x18 are not written here.
                                    c.V1 = p.ReadU8(c.FP);
                                    c.V0 = (uint)(c.V1 < 0xEU ? 1 : 0);
                                    if (c.V0 == 0) { 
                                        c.V0 = c.S4;
                                        goto L7;
                                    }
                                    c.V0 = c.S4;
                                    c.V0 = 0x800C0000;
                                    c.V0 = c.V0 + 0x5C5C;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = p.ReadU32(c.V1);
                                    // Each table word is a code address. The listed addresses map
                                    // to labels in this method; any other address goes to
                                    // Dispatcher.Call, after which this method returns without
                                    // running the register restore below.
                                    target = c.V0;
                                    switch (target) {
                                        case 0x80054B6C: goto L0;
                                        case 0x80054CA8: goto L1;
                                        case 0x80054E3C: goto L2;
                                        case 0x80055018: goto L6;
                                        case 0x800554EC: goto L9;
                                        case 0x80055574: goto L10;
                                        case 0x800555C0: goto L11;
                                        case 0x8005569C: goto L13;
                                        case 0x80055714: goto L14;
                                        case 0x80055798: goto L15;
                                        case 0x80055824: goto L16;
                                    }
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                    // Case L0 takes three draws v = (seed >> 16) & 0x1FFF. With
                                    // object flag 4 clear, +0x10 and +0x18 get (v - 0x1000) << 4,
                                    // from -65536 to 65520, and +0x14 gets -v << 7, from -1048448
                                    // to 0. Example: v = 0x1800 (6144) gives 2048 << 4 = 32768.
                                    L0: ;
                                    c.V0 = p.ReadU16(c.S7);
                                    c.V0 = c.V0 & 0x4;
                                    if (c.V0 == 0) { 
                                        // Each step stores the seed and reloads it for the next,
                                        // and the next multiply starts before earlier values are
                                        // used. Draw order (first to +0x10, second to +0x14, third
                                        // to +0x18) ties each word to its place in the sequence.
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.V1 = p.ReadU32(c.GP + 0x3FC);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.A0 = p.ReadU32(c.GP + 0x3FC);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        // The first draw's value is finished only now, after the
                                        // third multiply is issued. LO still holds that product
                                        // until it is read into T0 below.
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V1 = c.V1 & 0x1FFF;
                                        c.V1 = c.V1 - 0x1000;
                                        c.V1 = c.V1 << 4;
                                        p.WriteU32(c.S0 + 0x10, c.V1);
                                        c.A0 = (uint)((int)c.A0 >> 16);
                                        c.A0 = c.A0 & 0x1FFF;
                                        c.A0 = 0 - c.A0;
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        c.A0 = c.A0 << 7;
                                        p.WriteU32(c.S0 + 0x14, c.A0);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V0 & 0x1FFF;
                                        c.V0 = c.V0 - 0x1000;
                                        c.V0 = c.V0 << 4;
                                        p.WriteU32(c.S0 + 0x18, c.V0);
                                        goto L6;
                                    }
                                    // With flag 4 set the roles swap: +0x14 gets the symmetric (v
                                    // - 0x1000) << 4 form and +0x18 gets the one-sided -v << 7
                                    // form.
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.A0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = c.V1 & 0x1FFF;
                                    c.V1 = c.V1 - 0x1000;
                                    c.V1 = c.V1 << 4;
                                    p.WriteU32(c.S0 + 0x10, c.V1);
                                    c.A0 = (uint)((int)c.A0 >> 16);
                                    c.A0 = c.A0 & 0x1FFF;
                                    c.A0 = c.A0 - 0x1000;
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.A0 = c.A0 << 4;
                                    p.WriteU32(c.S0 + 0x14, c.A0);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x1FFF;
                                    c.V0 = 0 - c.V0;
                                    c.V0 = c.V0 << 7;
                                    p.WriteU32(c.S0 + 0x18, c.V0);
                                    goto L6;
                                    // Case L1 uses v = (seed >> 16) & 0x7FFF. The symmetric form
                                    // (v - 0x3A00) << 2 spans -59392 to 71676. The one-sided form
                                    // takes two draws: k = ((seed >> 16) & 7) + 5, then (0x3A00 -
                                    // ((k << 12) + v)) << 3. Its inner value runs from -67071 to
                                    // -5632, so it is negative for every draw.
                                    L1: ;
                                    c.V0 = p.ReadU16(c.S7);
                                    c.V0 = c.V0 & 0x4;
                                    // Flag 4 clear: +0x10 and +0x18 are symmetric, and +0x14 is
                                    // one-sided using draws two and three. The +0x18 value is
                                    // finished at L3, which applies the last << 2.
                                    if (c.V0 == 0) { 
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.V1 = p.ReadU32(c.GP + 0x3FC);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.A0 = p.ReadU32(c.GP + 0x3FC);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V1 = c.V1 & 0x7FFF;
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.A1 = p.ReadU32(c.GP + 0x3FC);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        // The 0x3A00 offset is applied here, between the fourth
                                        // multiply and the store of +0x10, so the draw order stays
                                        // the same as in the flag-set branch.
                                        c.V1 = c.V1 - 0x3A00;
                                        prod = (long)(int)c.V0 * (long)(int)c.S1;
                                        c.LO = (uint)prod;
                                        c.HI = (uint)(prod >> 32);
                                        c.V1 = c.V1 << 2;
                                        p.WriteU32(c.S0 + 0x10, c.V1);
                                        c.V1 = 0x3A00;
                                        c.A0 = (uint)((int)c.A0 >> 16);
                                        c.A0 = c.A0 & 0x7;
                                        c.A0 = c.A0 + 5;
                                        c.A0 = c.A0 << 12;
                                        c.A1 = (uint)((int)c.A1 >> 16);
                                        c.A1 = c.A1 & 0x7FFF;
                                        c.A0 = c.A0 + c.A1;
                                        c.V1 = c.V1 - c.A0;
                                        c.T0 = c.LO;
                                        c.V0 = c.T0 + 0x3039;
                                        p.WriteU32(c.GP + 0x3FC, c.V0);
                                        c.V0 = p.ReadU32(c.GP + 0x3FC);
                                        c.V1 = c.V1 << 3;
                                        p.WriteU32(c.S0 + 0x14, c.V1);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V0 & 0x7FFF;
                                        c.V0 = c.V0 - 0x3A00;
                                        goto L3;
                                    }
                                    // Flag 4 set: +0x10 and +0x14 are symmetric from draws one and
                                    // two, and +0x18 is one-sided from draws three and four.
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.A0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.A1 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V1 = c.V1 & 0x7FFF;
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = c.V1 - 0x3A00;
                                    c.V1 = c.V1 << 2;
                                    p.WriteU32(c.S0 + 0x10, c.V1);
                                    c.A0 = (uint)((int)c.A0 >> 16);
                                    c.A0 = c.A0 & 0x7FFF;
                                    c.A0 = c.A0 - 0x3A00;
                                    c.A0 = c.A0 << 2;
                                    p.WriteU32(c.S0 + 0x14, c.A0);
                                    c.A1 = (uint)((int)c.A1 >> 16);
                                    c.A1 = c.A1 & 0x7;
                                    c.A1 = c.A1 + 5;
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.A1 = c.A1 << 12;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FFF;
                                    c.A1 = c.A1 + c.V0;
                                    c.V0 = 0x3A00;
                                    c.V0 = c.V0 - c.A1;
                                    c.V0 = c.V0 << 3;
                                    p.WriteU32(c.S0 + 0x18, c.V0);
                                    goto L6;
                                    // Case L2 draws a scale s = ((seed >> 16) & 0xF) + 10, from 10
                                    // to 25. Each word is built from a signed halfword h of the S3
                                    // table as h * s plus an 11-bit draw (0..2047) minus 0x3A0
                                    // (928). Example: h = 100, s = 12 and a draw of 500 give 1200
                                    // + 500 - 928 = 772, stored as 3088 after << 2.
                                    L2: ;
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = p.ReadU16(c.S7);
                                    c.T0 = c.LO;
                                    c.V0 = c.T0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V1 = c.V1 & 0x4;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0xF;
                                    // Flag 4 set jumps to L4 with s already in A1. The flag
                                    // chooses which table halfword feeds which slot word and which
                                    // word is negated.
                                    if (c.V1 != 0) { 
                                        c.A1 = c.V0 + 0xA;
                                        goto L4;
                                    }
                                    c.A1 = c.V0 + 0xA;
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    // Seed multiplies and table multiplies share LO, so each
                                    // product is copied into V1, A0 or T1 before the next multiply
                                    // overwrites it.
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = c.LO;
                                    // Flag clear: +0x10 uses h at +0x2 with << 2, +0x14 uses h at
                                    // +0x8 as (0x3A0 - (h * s + draw)) << 3, and +0x18 uses h at
                                    // +0xE with << 2 at L3.
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x2);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.A0 = c.LO;
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V1 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FF;
                                    c.V0 = c.A0 + c.V0;
                                    c.V0 = c.V0 - 0x3A0;
                                    c.V0 = c.V0 << 2;
                                    p.WriteU32(c.S0 + 0x10, c.V0);
                                    c.V1 = c.LO;
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x8);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    c.T1 = c.LO;
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = c.V1 & 0x7FF;
                                    c.V1 = c.T1 + c.V1;
                                    c.V0 = 0x3A0;
                                    c.V0 = c.V0 - c.V1;
                                    c.V0 = c.V0 << 3;
                                    p.WriteU32(c.S0 + 0x14, c.V0);
                                    c.A0 = c.LO;
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0xE);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.A0 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FF;
                                    c.V1 = c.LO;
                                    c.V0 = c.V1 + c.V0;
                                    c.V0 = c.V0 - 0x3A0;
                                    // L3 is reached from case L1 and case L2 with the unshifted
                                    // +0x18 value in V0.
                                    L3: ;
                                    c.V0 = c.V0 << 2;
                                    p.WriteU32(c.S0 + 0x18, c.V0);
                                    goto L6;
                                    // L4 (case L2, flag 4 set): +0x10 uses h at +0x2 and +0x14
                                    // uses h at +0xE, both as (h * s + draw - 0x3A0) << 2. +0x18
                                    // uses h at +0x8 as (0x3A0 - (h * s + draw)) << 3, stored at
                                    // L5.
                                    L4: ;
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V1 = c.LO;
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x2);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.A0 = c.LO;
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V1 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FF;
                                    c.V0 = c.A0 + c.V0;
                                    c.V0 = c.V0 - 0x3A0;
                                    c.V0 = c.V0 << 2;
                                    p.WriteU32(c.S0 + 0x10, c.V0);
                                    c.V1 = c.LO;
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0xE);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.T1 = c.LO;
                                    c.V1 = p.ReadU32(c.GP + 0x3FC);
                                    prod = (long)(int)c.V1 * (long)(int)c.S1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FF;
                                    c.V0 = c.T1 + c.V0;
                                    c.V0 = c.V0 - 0x3A0;
                                    c.V0 = c.V0 << 2;
                                    p.WriteU32(c.S0 + 0x14, c.V0);
                                    c.V1 = c.LO;
                                    c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x8);
                                    prod = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                    c.V0 = c.V1 + 0x3039;
                                    p.WriteU32(c.GP + 0x3FC, c.V0);
                                    c.V0 = p.ReadU32(c.GP + 0x3FC);
                                    c.V1 = 0x3A0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 & 0x7FF;
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 + c.V0;
                                    c.V1 = c.V1 - c.V0;
                                    c.V1 = c.V1 << 3;
                                    // L5 stores V1 to +0x18. Both the jittered path and L4 reach
                                    // it with their third component in V1.
                                    L5: ;
                                    p.WriteU32(c.S0 + 0x18, c.V1);
                                    // L6 reloads the remaining count so L7 can decide whether to
                                    // visit another slot.
                                    L6: ;
                                    c.V0 = c.S4;
                                }
                                L7: ;
                                // The count is tested before it is decremented; this is what makes
                                // the body run count times.
                                if (c.V0 == 0) { 
                                    break;
                                }
                                c.S4 = c.S4 - 1;
                            }
                            // On leaving the loop S4 ends at 0xFFFFFFFF; the restore below
                            // replaces it.
                            c.S4 = c.S4 - 1;
                        }
                    }
                }
            }
            // Reads the callee-saved registers back from the prologue's slots and releases the
            // 0x40-byte frame.
            c.RA = p.ReadU32(c.SP + 0x3C);
            c.FP = p.ReadU32(c.SP + 0x38);
            c.S7 = p.ReadU32(c.SP + 0x34);
            c.S6 = p.ReadU32(c.SP + 0x30);
            c.S5 = p.ReadU32(c.SP + 0x2C);
            c.S4 = p.ReadU32(c.SP + 0x28);
            c.S3 = p.ReadU32(c.SP + 0x24);
            c.S2 = p.ReadU32(c.SP + 0x20);
            c.S1 = p.ReadU32(c.SP + 0x1C);
            c.S0 = p.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x40;
            return;
            // From here a loop walks records 0x28 bytes apart, with T0, S6, T1, T2 and S2
            // advancing together and S5 as the remaining count. Labels L9 to L16 are targets of
            // both switches.
            loop_8:
            Poll(c, m);
            // A zero word at T0 skips the record, leaving its quad and link words as they were.
            c.V0 = p.ReadU32(c.T0);
            if (c.V0 == 0) { 
                goto L18;
            }
            // The point at SP+0x10 takes its first halfword from S6+2 and the next two from
            // T0-0x1A and T0-0x16. The GTE gets it as two words: register 0 holds the first two
            // halfwords and register 1 the third.
            c.V0 = (uint)(short)p.ReadU16(c.S6 + 0x2);
            p.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = (uint)(short)p.ReadU16(c.T0 - 0x1A);
            p.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V0 = (uint)(short)p.ReadU16(c.T0 - 0x16);
            p.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.V0 = c.SP + 0x10;
            uint cop2_VXY0; 
            cop2_VXY0 = p.ReadU32(c.V0);
            Gte.Write(0, cop2_VXY0);
            uint cop2_VZ0; 
            cop2_VZ0 = p.ReadU32(c.V0 + 0x4);
            Gte.Write(1, cop2_VZ0);
            // Gte.Rtps transforms that vertex. Register 19 (cop2_SZ3) gives the depth stored at
            // SP+0x20, and register 14 (cop2_SXY2) later gives the screen X and Y halfwords at
            // SP+0x18 and SP+0x1A.
            Gte.Rtps(12, false);
            c.V0 = c.SP + 0x20;
            uint cop2_SZ3; 
            cop2_SZ3 = Gte.Read(19);
            p.WriteU32(c.V0, cop2_SZ3);
            c.V1 = p.ReadU32(c.SP + 0x20);
            // Records with depth below 0x6F (111), or not below the halfword at 0x1F80008E, are
            // skipped. Past these tests the depth is at least 111, so every divide by it below has
            // a nonzero divisor.
            c.V0 = (uint)((int)c.V1 < 0x6F ? 1 : 0);
            if (c.V0 != 0) {
                goto L18;
            }
            c.V0 = 0x1F800000;
            c.V0 = p.ReadU16(c.V0 + 0x8E);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                goto L18;
            }
            // A3 = word at SP+0x24 / depth and A1 = FP / depth are the X and Y half-extents used
            // at L17. Example: 4000 / 200 = 20.
            c.T8 = p.ReadU32(c.SP + 0x24);
            if (c.V1 != 0) { 
                if (c.T8 == 0x80000000U && c.V1 == 0xFFFFFFFFU) {
                    c.LO = 0x80000000U; c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.T8 / (int)c.V1); c.HI = (uint)((int)c.T8 % (int)c.V1);
                }
            }
            c.A3 = c.LO;
            if (c.V1 != 0) { 
                if (c.FP == 0x80000000U && c.V1 == 0xFFFFFFFFU) {
                    c.LO = 0x80000000U; c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.FP / (int)c.V1); c.HI = (uint)((int)c.FP % (int)c.V1);
                }
            }
            c.A1 = c.LO;
            c.V0 = c.SP + 0x18;
            uint cop2_SXY2; 
            cop2_SXY2 = Gte.Read(14);
            p.WriteU32(c.V0, cop2_SXY2);
            // The type byte at S4 indexes the word table at T7. Values 15 and up go straight to
            // L17 with the extents unchanged, and addresses outside the listed cases go to
            // Dispatcher.Call followed by an immediate return.
            c.V1 = p.ReadU8(c.S4);
            c.V0 = (uint)(c.V1 < 0xFU ? 1 : 0);
            if (c.V0 == 0) { 
                c.V0 = c.V1 << 2;
                goto L17;
            }
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.T7;
            c.V0 = p.ReadU32(c.V0);
            target = c.V0;
            switch (target) {
                case 0x800554EC: goto L9;
                case 0x80055574: goto L10;
                case 0x800555C0: goto L11;
                case 0x8005569C: goto L13;
                case 0x80055714: goto L14;
                case 0x80055798: goto L15;
                case 0x80055824: goto L16;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // L9 loads the colour at T3 into GTE register 6 (RGBC) and sets register 8 to T4 minus
            // a fade term before Gte.Dpcs; register 22 (RGB2) is then written to T2. With w the
            // word at T0, the fade term is ((w << 8) * (depth - 0x6E)) >> 8. It ramps from 0 at
            // depth 110 to w << 8 at depth 366 (0x16E) and stays there beyond. Example: w = 4 at
            // depth 200 gives (1024 * 90) >> 8 = 360.
            L9: ;
            uint cop2_RGBC_9 = p.ReadU32(c.T3);
            Gte.Write(6, cop2_RGBC_9);
            c.A2 = p.ReadU32(c.T0);
            c.A0 = p.ReadU32(c.SP + 0x20);
            c.V0 = (uint)((int)c.A0 < 0x16E ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 8;
            } else {
                c.V1 = c.A2 << 8;
                c.V0 = c.A0 - 0x6E;
                prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                c.T8 = c.LO;
                c.V1 = (uint)((int)c.T8 >> 8);
            }
            c.V0 = c.T4 - c.V1;
            Gte.Write(8, c.V0);
            Gte.Dpcs(12, false);
            // Both extents are shifted right by (3 * h - 2 * w) >> 5, where h is the halfword at
            // S1+0x1E; only the low 5 bits of the count matter. Each result is then raised to at
            // least 1. Example: h = 64 and w = 16 give a shift of 5, so an extent of 20 becomes 0
            // and then 1.
            c.V1 = p.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.A2 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 5;
            c.A3 = (uint)((int)c.A3 >> ((int)c.V0 & 31));
            if ((int)c.A3 <= 0) {
                c.A3 = 1;
            }
            c.A1 = (uint)((int)c.A1 >> ((int)c.V0 & 31));
            if ((int)c.A1 <= 0) {
                c.A1 = 1;
            }
            uint cop2_RGB2_9 = Gte.Read(22);
            p.WriteU32(c.T2, cop2_RGB2_9);
            goto L17;
            // L10 has no colour step. It copies the word at S4+8 into T1-0x16 (the word whose
            // upper 24 bits gate L17), then applies L9's shift and its clamp to 1.
            L10: ;
            c.V0 = p.ReadU32(c.S4 + 0x8);
            p.WriteU32(c.T1 - 0x16, c.V0);
            c.A0 = p.ReadU16(c.S1 + 0x1E);
            c.V0 = p.ReadU32(c.T0);
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 >> 5;
            c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
            if ((int)c.A3 <= 0) {
                c.A3 = 1;
            }
            c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));
            if ((int)c.A1 > 0) {
                goto L17;
            }
            c.A1 = 1;
            goto L17;
            // L11 fades like L9 but with w << 5 as the base.
            L11: ;
            uint cop2_RGBC_11 = p.ReadU32(c.T3);
            Gte.Write(6, cop2_RGBC_11);
            c.A2 = p.ReadU32(c.T0);
            c.A0 = p.ReadU32(c.SP + 0x20);
            c.V0 = (uint)((int)c.A0 < 0x16E ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 5;
            } else {
                c.V1 = c.A2 << 5;
                c.V0 = c.A0 - 0x6E;
                prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                c.T8 = c.LO;
                c.V1 = (uint)((int)c.T8 >> 8);
            }
            c.V0 = c.T4 - c.V1;
            Gte.Write(8, c.V0);
            Gte.Dpcs(12, false);
            c.V0 = p.ReadU8(c.S4);
            c.V0 = c.V0 - 1;
            // Byte - 1 < 2 as unsigned is true only for type bytes 1 and 2; byte 0 wraps to
            // 0xFFFFFFFF. For those bytes q = ((h - w) << 9) / h, and each extent becomes the
            // larger of 6 and (q * extent) >> 7. Example: h = 256, w = 64 give q = 384, and an
            // extent of 20 becomes 60.
            c.V0 = (uint)(c.V0 < 2U ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = 6;
            } else {
                c.A0 = 6;
                c.V1 = p.ReadU16(c.S1 + 0x1E);
                c.V0 = c.V1 - c.A2;
                c.V0 = c.V0 << 9;
                if (c.V1 != 0) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A2 = c.LO;
                prod = (long)(int)c.A2 * (long)(int)c.A3;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 7);
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    prod = (long)(int)c.A2 * (long)(int)c.A1;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                } else {
                    prod = (long)(int)c.A2 * (long)(int)c.A1;
                    c.LO = (uint)prod;
                    c.HI = (uint)(prod >> 32);
                    c.A0 = c.V1;
                }
                c.V1 = 6;
                c.T8 = c.LO;
                c.A2 = (uint)((int)c.T8 >> 7);
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A3 = c.A0;
                } else {
                    c.A3 = c.A0;
                    c.V1 = c.A2;
                }
                c.A1 = c.V1;
                goto L12;
            }
            // Other type bytes add (h - w) >> 2 to both extents, as a logical shift of the 32-bit
            // difference.
            c.V0 = p.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V0 - c.A2;
            c.A2 = c.V0 >> 2;
            c.A3 = c.A3 + c.A2;
            c.A1 = c.A1 + c.A2;
            L12: ;
            uint cop2_RGB2_11 = Gte.Read(22);
            p.WriteU32(c.T2, cop2_RGB2_11);
            goto L17;
            // L13 fades like L9 and multiplies both extents by ((h - w) >> 3) + 1. Example: h = 80
            // and w = 16 give a factor of 9.
            L13: ;
            uint cop2_RGBC_13 = p.ReadU32(c.T3);
            Gte.Write(6, cop2_RGBC_13);
            c.A2 = p.ReadU32(c.T0);
            c.A0 = p.ReadU32(c.SP + 0x20);
            c.V0 = (uint)((int)c.A0 < 0x16E ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 8;
            } else {
                c.V1 = c.A2 << 8;
                c.V0 = c.A0 - 0x6E;
                prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                c.T8 = c.LO;
                c.V1 = (uint)((int)c.T8 >> 8);
            }
            c.V0 = c.T4 - c.V1;
            Gte.Write(8, c.V0);
            Gte.Dpcs(12, false);
            c.V0 = p.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V0 - c.A2;
            c.V0 = c.V0 >> 3;
            c.A2 = c.V0 + 1;
            prod = (long)(int)c.A3 * (long)(int)c.A2;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A3 = c.LO;
            prod = (long)(int)c.A1 * (long)(int)c.A2;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A1 = c.LO;
            uint cop2_RGB2_13 = Gte.Read(22);
            p.WriteU32(c.T2, cop2_RGB2_13);
            goto L17;
            // L14 fades with w << 7. It adds d = (h - w) / 2 to both extents, taking the
            // difference as signed 16-bit through << 15 then arithmetic >> 16, and clamps each at
            // 0. Example: h = 10 and w = 30 give d = -10, so extents 20 and 5 become 10 and 0.
            L14: ;
            uint cop2_RGBC_14 = p.ReadU32(c.T3);
            Gte.Write(6, cop2_RGBC_14);
            c.A2 = p.ReadU32(c.T0);
            c.A0 = p.ReadU32(c.SP + 0x20);
            c.V0 = (uint)((int)c.A0 < 0x16E ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 7;
            } else {
                c.V1 = c.A2 << 7;
                c.V0 = c.A0 - 0x6E;
                prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                c.T8 = c.LO;
                c.V1 = (uint)((int)c.T8 >> 8);
            }
            c.V0 = c.T4 - c.V1;
            Gte.Write(8, c.V0);
            Gte.Dpcs(12, false);
            c.V0 = p.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V0 - c.A2;
            c.V0 = c.V0 << 15;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.A3 + c.V0;
            if ((int)c.V1 < 0) {
                c.V1 = 0;
            }
            c.V0 = c.A1 + c.V0;
            if ((int)c.V0 >= 0) {
                c.A3 = c.V1;
            } else {
                c.A3 = c.V1;
                c.V0 = 0;
            }
            c.A1 = c.V0;
            uint cop2_RGB2_14 = Gte.Read(22);
            p.WriteU32(c.T2, cop2_RGB2_14);
            goto L17;
            // L15 fades with w << 8 and no depth ramp, then recomputes the extents with unsigned
            // divides by depth. With b the byte at T0+7 and k the word at S1+0x2C: A3 = (object
            // byte +2 + b + 2) * k / depth and A1 = (object byte +3 + b) * k / depth. Then w >> 3
            // is added to each. Example: 6, b = 2, k = 1000 at depth 500 give 20. S0 serves as
            // scratch.
            L15: ;
            uint cop2_RGBC_15 = p.ReadU32(c.T3);
            Gte.Write(6, cop2_RGBC_15);
            c.A2 = p.ReadU32(c.T0);
            c.V0 = c.A2 << 8;
            c.V0 = c.T4 - c.V0;
            Gte.Write(8, c.V0);
            Gte.Dpcs(12, false);
            c.A1 = p.ReadU8(c.T0 + 0x7);
            c.V0 = p.ReadU8(c.S7 + 0x2);
            c.A0 = p.ReadU32(c.S1 + 0x2C);
            c.V1 = c.A1 + 2;
            c.V0 = c.V0 + c.V1;
            prod = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A3 = c.LO;
            c.V1 = p.ReadU32(c.SP + 0x20);
            if (c.V1 != 0) {
                c.LO = c.A3 / c.V1;
                c.HI = c.A3 % c.V1;
            }
            c.A3 = c.LO;
            c.V0 = p.ReadU8(c.S7 + 0x3);
            c.V0 = c.V0 + c.A1;
            prod = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.S0 = c.LO;
            if (c.V1 != 0) {
                c.LO = c.S0 / c.V1;
                c.HI = c.S0 % c.V1;
            }
            c.A1 = c.LO;
            c.A2 = c.A2 >> 3;
            c.A3 = c.A3 + c.A2;
            c.A1 = c.A1 + c.A2;
            uint cop2_RGB2_15 = Gte.Read(22);
            p.WriteU32(c.T2, cop2_RGB2_15);
            goto L17;
            // L16 copies S4+8 into T1-0x16 like L10 and scales both extents by (2w + 0x40) / 256.
            // Example: w = 32 gives 128, halving them.
            L16: ;
            c.V0 = p.ReadU32(c.S4 + 0x8);
            p.WriteU32(c.T1 - 0x16, c.V0);
            c.V0 = p.ReadU32(c.T0);
            c.V0 = c.V0 << 1;
            c.A2 = c.V0 + 0x40;
            prod = (long)(int)c.A3 * (long)(int)c.A2;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.V1 = c.LO;
            prod = (long)(int)c.A1 * (long)(int)c.A2;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A3 = (uint)((int)c.V1 >> 8);
            c.V0 = c.LO;
            c.A1 = (uint)((int)c.V0 >> 8);
            // L17 acts when any of the upper 24 bits of the word at T1-0x16 are set. It writes
            // four X/Y halfword pairs, 8 bytes apart, around the point (x, y) at SP+0x18: (x-A3,
            // y-A1) at T1-0x12, (x+A3, y-A1) at T1-0xA, (x-A3, y+A1) at T1-0x2 and (x+A3, y+A1) at
            // T1+0x6. Example: (100, 50) with extents 8 and 4 gives corners (92,46), (108,46),
            // (92,54) and (108,54).
            L17: ;
            c.V0 = p.ReadU32(c.T1 - 0x16);
            c.V1 = 0xFFFFFF00;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) { 
                c.V0 = p.ReadU16(c.SP + 0x18);
                c.V0 = c.V0 - c.A3;
                p.WriteU16(c.T1 - 0x12, (ushort)c.V0);
                p.WriteU16(c.T1 - 0x2, (ushort)c.V0);
                c.V0 = p.ReadU16(c.SP + 0x18);
                c.V0 = c.V0 + c.A3;
                p.WriteU16(c.T1 - 0xA, (ushort)c.V0);
                p.WriteU16(c.T1 + 0x6, (ushort)c.V0);
                c.V0 = p.ReadU16(c.SP + 0x1A);
                c.V0 = c.V0 - c.A1;
                p.WriteU16(c.T1 - 0x10, (ushort)c.V0);
                p.WriteU16(c.T1 - 0x8, (ushort)c.V0);
                c.V0 = p.ReadU16(c.SP + 0x1A);
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.T1 + 0x8, (ushort)c.V0);
                p.WriteU16(c.T1, (ushort)c.V0);
                // The bucket address is the word at 0x1F80009C plus depth * 4. The word at S2
                // keeps its T6 bits and takes the bucket's T5 bits. The bucket then keeps its T6
                // bits and takes S2's address under T5. The bucket must be read for S2 before it
                // is overwritten.
                c.A0 = p.ReadU32(c.SP + 0x20);
                c.V0 = 0x1F800000;
                c.V0 = p.ReadU32(c.V0 + 0x9C);
                c.V1 = p.ReadU32(c.S2);
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V0 = p.ReadU32(c.A0);
                c.V1 = c.V1 & c.T6;
                c.V0 = c.V0 & c.T5;
                c.V1 = c.V1 | c.V0;
                p.WriteU32(c.S2, c.V1);
                c.V0 = p.ReadU32(c.A0);
                c.V1 = c.S2 & c.T5;
                c.V0 = c.V0 & c.T6;
                c.V0 = c.V0 | c.V1;
                p.WriteU32(c.A0, c.V0);
            }
            // L18 advances all five record pointers by 0x28 together, so they stay on the same
            // record index. S5 is tested before its decrement, so the walk covers S5 + 1 records
            // from its value on entering loop_8.
            L18: ;
            c.T0 = c.T0 + 0x28;
            c.S6 = c.S6 + 0x28;
            c.T1 = c.T1 + 0x28;
            c.T2 = c.T2 + 0x28;
            c.S2 = c.S2 + 0x28;
            c.V0 = c.S5;
            if (c.V0 != 0) {
                c.S5 = c.S5 - 1;
                goto loop_8;
            }
            c.S5 = c.S5 - 1;
            // Restores registers from slots 0x28 to 0x4C and releases 0x50 bytes of stack.
            c.RA = p.ReadU32(c.SP + 0x4C);
            c.FP = p.ReadU32(c.SP + 0x48);
            c.S7 = p.ReadU32(c.SP + 0x44);
            c.S6 = p.ReadU32(c.SP + 0x40);
            c.S5 = p.ReadU32(c.SP + 0x3C);
            c.S4 = p.ReadU32(c.SP + 0x38);
            c.S3 = p.ReadU32(c.SP + 0x34);
            c.S2 = p.ReadU32(c.SP + 0x30);
            c.S1 = p.ReadU32(c.SP + 0x2C);
            c.S0 = p.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x50;
        }
    }
}
