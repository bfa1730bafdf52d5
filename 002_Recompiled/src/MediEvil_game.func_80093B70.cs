/*
 * Runs one step of a handler chosen by the value in A0, inside a 56-byte frame that saves S0, S1,
 * S2 and RA. Values below 13 pick a code address from a 13-word table, and the switch runs the
 * matching body inline. Larger values, and the table entry that leads to the key scan, search a
 * table of 4-byte key/index pairs for A0 instead. Most bodies only record in S2 and S1 what the
 * shared tail should do: a nonzero S2 leads to a call to func_80075FBC, and a nonzero S1 leads to
 * a call to func_80066E28. Several cases instead step a small state record at S0 and leave early
 * through a separate epilogue.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093B70(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        // Reserves 56 bytes. S0, S1, S2 and RA go to offsets 40 to 52 so the common tail can
        // restore them, and offsets 16 to 32 hold outgoing stack arguments and a three-word
        // scratch vector.
        c.SP = c.SP - 56;
        M.WriteU32((c.SP + 48), c.S2);
        // S2 starts at zero and S1 at 71, so a path that sets neither still calls func_80066E28
        // with 71 and skips func_80075FBC.
        c.S2 = 0;
        M.WriteU32((c.SP + 44), c.S1);
        c.S1 = 71;
        // The compare is unsigned, so A0 values of 13 or more, including ones that are negative
        // when read as signed, go to the key scan.
        c.V0 = (c.A0 < 13) ? 1u : 0u;
        M.WriteU32((c.SP + 52), c.RA);
        M.WriteU32((c.SP + 40), c.S0);
        bool scanTable = true;
        if (c.V0 != 0) {
            scanTable = false;
            bool shortFrame = false;
            // The table starts at 0x800C695C with one word per value; A0 = 5 reads the word at
            // 0x800C6970.
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 0x695C;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = M.ReadU32((c.V1 + 0));
            uint jumpTarget = c.V0;
            switch (jumpTarget) {
                case 0x80093BB4: {
                    c.A0 = M.ReadU32((c.GP + 0x568));
                    c.V0 = M.ReadU32((c.A0 + 0));
                    c.S1 = 74;
                    // Adds 225 to the counter word at offset 0 of the struct pointed to by
                    // GP+0x568; a sum below 301 is just stored.
                    c.A1 = c.V0 + 225;
                    c.V0 = ((int)(c.A1) < 301) ? 1u : 0u;
                    if (c.V0 != 0) {
                        M.WriteU32((c.A0 + 0), c.A1);
                    } else {
                        M.WriteU32((c.A0 + 0), c.A1);
                        // From 301 up, the signed multiply-high by this constant and the shift by
                        // 5 give A1 / 300, and subtracting the sign word rounds the quotient
                        // toward zero.
                        c.V0 = 0x1B4E0000;
                        c.V0 = c.V0 | 0x81B5u;
                        long lo_hi = (long)((int)c.A1) * (long)((int)c.V0);
                        c.LO = (uint)(lo_hi);
                        c.HI = (uint)(lo_hi >> 32);
                        c.V1 = (uint)((int)c.A1 >> 31);
                        c.A2 = M.ReadU32((c.A0 + 8));
                        c.T0 = c.HI;
                        c.V0 = (uint)((int)c.T0 >> 5);
                        c.V0 = c.V0 - c.V1;
                        // These shifts build quotient * 300 as ((q*4+q)*16 - 5q)*4, so the
                        // subtraction below leaves A1 modulo 300.
                        c.V1 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V1 = M.ReadU32((c.A0 + 4));
                        c.V0 = c.A1 - c.V0;
                        // The remainder is added to the word at offset 4 and capped by the word at
                        // offset 8, then offset 0 is set to 300. For example, offset 0 = 100 gives
                        // 325 and remainder 25, so offset 4 grows by 25 unless that passes offset
                        // 8.
                        c.V1 = c.V1 + c.V0;
                        c.V0 = ((int)(c.V1) < (int)(c.A2)) ? 1u : 0u;
                        if (c.V0 == 0) {
                            M.WriteU32((c.A0 + 4), c.V1);
                        } else {
                            M.WriteU32((c.A0 + 4), c.V1);
                            c.A2 = c.V1;
                        }
                        c.V0 = 0x12C;
                        M.WriteU32((c.A0 + 4), c.A2);
                        M.WriteU32((c.A0 + 0), c.V0);
                    }
                    c.A0 = 2;
                    c.RA = 0x80093C38;
                    func_80075E30(c, m);
                    c.A1 = 0;
                    c.A2 = c.A1;
                    // func_80078208 gets zero in A1 and A2, 0x1060E0 in A3, 0x1000 at SP+16, and
                    // at SP+20 an address 0x49C past the base used for the A0 load.
                    c.A3 = 0x100000;
                    c.A3 = c.A3 | 0x60E0;
                    c.V0 = 0x800E0000;
                    c.V0 = c.V0 - 0x6744;
                    c.V1 = 0x1000;
                    c.A0 = M.ReadU32((c.V0 + 0x056Cu));
                    c.V0 = c.V0 + 0x49C;
                    M.WriteU32((c.SP + 16), c.V1);
                    M.WriteU32((c.SP + 20), c.V0);
                    c.RA = 0x80093C68;
                    func_80078208(c, m);
                    break;
                }
                // Calls func_80094A40 with 1. It then sets bit 1 of the byte at offset 52 of an
                // entry found by adding the word at 0x800EEE2C to the GP+0x568 pointer, and leaves
                // S1 at 0x60.
                case 0x80093C70: {
                    c.A0 = 1;
                    c.RA = 0x80093C78;
                    func_80094A40(c, m);
                    c.S1 = 0x60;
                    c.A1 = 0;
                    c.V0 = 0x800F0000;
                    c.V1 = M.ReadU32((c.GP + 0x568));
                    c.V0 = M.ReadU32((c.V0 - 0x11D4));
                    c.A2 = c.A1;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = M.ReadU8((c.V1 + 52));
                    c.A3 = 0x100000;
                    c.V0 = c.V0 | 2;
                    M.WriteU8((c.V1 + 52), (byte)c.V0);
                    c.V0 = 0x800E0000;
                    c.A0 = M.ReadU32((c.V0 - 0x61F8));
                    c.A3 = c.A3 | 0x60E0;
                    M.WriteU32((c.SP + 16), 0);
                    M.WriteU32((c.SP + 20), 0);
                    c.RA = 0x80093CBC;
                    func_80078208(c, m);
                    break;
                }
                // Raises both offset 4 and offset 8 of the GP+0x568 struct by 300 before calling
                // func_80075E30 with 2.
                case 0x80093CC4: {
                    c.A1 = M.ReadU32((c.GP + 0x568));
                    c.A0 = 2;
                    c.V0 = M.ReadU32((c.A1 + 4));
                    c.V1 = M.ReadU32((c.A1 + 8));
                    c.V0 = c.V0 + 0x12C;
                    c.V1 = c.V1 + 0x12C;
                    M.WriteU32((c.A1 + 4), c.V0);
                    M.WriteU32((c.A1 + 8), c.V1);
                    c.RA = 0x80093CE8;
                    func_80075E30(c, m);
                    // Copies the words at offsets 36, 40 and 44 of the object pointed to from
                    // 0x1F8000A4 into SP+24 to SP+32, so func_80076B68 can take them as a vector
                    // through A1.
                    c.V1 = 0x1F800000;
                    c.V1 = M.ReadU32((c.V1 + 0xA4));
                    c.V0 = M.ReadU32((c.V1 + 36));
                    M.WriteU32((c.SP + 24), c.V0);
                    c.A2 = M.ReadU32((c.V1 + 40));
                    M.WriteU32((c.SP + 28), c.A2);
                    c.V0 = M.ReadU32((c.V1 + 44));
                    M.WriteU32((c.SP + 32), c.V0);
                    c.V0 = M.ReadU32((c.V1 + 8));
                    c.A0 = 0x2A;
                    c.V0 = M.ReadU16((c.V0 + 88));
                    c.A1 = c.SP + 24;
                    // Shifting left 16 and then arithmetic right 17 sign-extends the halfword and
                    // halves it, rounding down: 100 gives 50 and 0xFFFF gives -1. The middle word
                    // is lowered by that amount.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.A2 = c.A2 - c.V0;
                    M.WriteU32((c.SP + 28), c.A2);
                    c.RA = 0x80093D3C;
                    func_80076B68(c, m);
                    break;
                }
                // This case and the next two only choose S2 and S1 for the shared tail; 0x80093D50
                // first calls func_80066E28 with 0x4B and a stack argument of 0x48.
                case 0x80093D44: {
                    c.S2 = 0xA;
                    c.S1 = 0x4B;
                    break;
                }
                case 0x80093D50: {
                    c.S2 = 0x32;
                    c.S1 = 0x51;
                    c.V0 = 0x48;
                    M.WriteU32((c.SP + 16), c.V0);
                    c.A0 = 0x4B;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 0x80093D74;
                    func_80066E28(c, m);
                    break;
                }
                case 0x80093D7C: {
                    c.S2 = 1;
                    c.S1 = 0x4B;
                    break;
                }
                // This table entry sends the value on to the key scan below with A0 unchanged.
                case 0x80093D88: {
                    scanTable = true;
                    break;
                }
                // S0 is still the caller's value here. It points to a record with a state byte at
                // offset 3, a pass counter at 4 and a speed word at 8, which this case and the
                // next four all read or write.
                case 0x80094C34: {
                    shortFrame = true;
                    c.V0 = M.ReadU32((c.GP + 0x568));
                    c.A0 = M.ReadU32((c.V0 + 0x530));
                    c.V0 = M.ReadU32((c.A0 + 80));
                    c.V1 = 0x10000000;
                    // The counter advances only when bit 28 of the flags at offset 80 is set and
                    // the object referenced from offset 0x88 is the one held at 0x1F8000A4.
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0) {
                        c.V0 = M.ReadU32((c.A0 + 0x88));
                        c.V1 = M.ReadU32((c.V0 + 0));
                        c.V0 = 0x1F800000;
                        c.V0 = M.ReadU32((c.V0 + 0xA4));
                        bool matches = c.V1 == c.V0;
                        c.V1 = 3;
                        if (matches) {
                            c.V0 = M.ReadU32((c.S0 + 4));
                            c.V0 = c.V0 + 1;
                            M.WriteU32((c.S0 + 4), c.V0);
                            // On the third counted pass the counter clears, the state byte becomes
                            // 1, and func_80048548 is called with 0xA0 and 1.
                            if (c.V0 == c.V1) {
                                c.A0 = 0xA0;
                                c.A1 = 1;
                                c.V0 = c.A1;
                                M.WriteU32((c.S0 + 4), 0);
                                M.WriteU8((c.S0 + 3), (byte)c.V0);
                                c.RA = 0x80094CA4;
                                func_80048548(c, m);
                            }
                        }
                    }
                    break;
                }
                case 0x80094CAC: {
                    shortFrame = true;
                    // Each pass steps the word at GP+0x3FC twice as seed * A2 + 0x3039 and takes
                    // bits 16 to 21 of each new seed as an offset from 0 to 63.
                    c.A2 = 0x41C60000;
                    c.V0 = M.ReadU32((c.GP + 0x3FC));
                    c.A2 = c.A2 | 0x4E6Du;
                    long lo_hi = (long)((int)c.V0) * (long)((int)c.A2);
                    c.LO = (uint)(lo_hi);
                    c.HI = (uint)(lo_hi >> 32);
                    c.A1 = 0x1F800000;
                    c.A1 = M.ReadU32((c.A1 + 0xA4));
                    c.V0 = M.ReadU32((c.A1 + 12));
                    c.V0 = M.ReadU8((c.V0 + 16));
                    // The first and third halfwords are byte * 16 - 31 plus that offset, so they
                    // land from 31 below to 32 above the scaled byte; the middle one is byte 17
                    // times 16 with no offset. Byte 16 = 10 with offset 40 gives 169.
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 - 0x1F;
                    c.T0 = c.LO;
                    c.V1 = c.T0 + 0x3039;
                    M.WriteU32((c.GP + 0x3FC), c.V1);
                    c.V1 = M.ReadU32((c.GP + 0x3FC));
                    c.A0 = M.ReadU32((c.GP + 0x3FC));
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V1 = c.V1 & 0x3F;
                    c.V0 = c.V0 + c.V1;
                    long lo_hi2 = (long)((int)c.A0) * (long)((int)c.A2);
                    c.LO = (uint)(lo_hi2);
                    c.HI = (uint)(lo_hi2 >> 32);
                    M.WriteU16((c.SP + 16), (ushort)c.V0);
                    c.V0 = M.ReadU32((c.A1 + 12));
                    c.V0 = M.ReadU8((c.V0 + 17));
                    c.V0 = c.V0 << 4;
                    M.WriteU16((c.SP + 18), (ushort)c.V0);
                    c.V0 = M.ReadU32((c.A1 + 12));
                    c.A0 = c.SP + 16;
                    c.V1 = M.ReadU8((c.V0 + 18));
                    // func_800A7A3C gets the three halfwords at SP+16 and the address 16 bytes
                    // into the object.
                    c.A1 = c.A1 + 16;
                    c.V1 = c.V1 << 4;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    M.WriteU32((c.GP + 0x3FC), c.V0);
                    c.V0 = M.ReadU32((c.GP + 0x3FC));
                    c.V1 = c.V1 - 0x1F;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = c.V1 + c.V0;
                    M.WriteU16((c.SP + 20), (ushort)c.V1);
                    c.RA = 0x80094D5C;
                    func_800A7A3C(c, m);
                    // After three passes the counter and speed word reset and the state byte
                    // becomes 2. func_8004E730 is then called with A0 = 0xB6F5 and then 0xB6F6, A1
                    // = 0xC000 and A2 = 1.
                    c.V0 = M.ReadU32((c.S0 + 4));
                    c.V1 = 3;
                    c.V0 = c.V0 + 1;
                    M.WriteU32((c.S0 + 4), c.V0);
                    if (c.V0 == c.V1) {
                        c.A0 = 0xB6F5;
                        c.A1 = 0xC000;
                        c.A2 = 1;
                        c.V0 = 2;
                        M.WriteU32((c.S0 + 8), 0);
                        M.WriteU32((c.S0 + 4), 0);
                        M.WriteU8((c.S0 + 3), (byte)c.V0);
                        c.RA = 0x80094D90;
                        func_8004E730(c, m);
                        c.A0 = 0xB6F6;
                        c.A1 = 0xC000;
                        c.A2 = 1;
                        c.RA = 0x80094E64;
                        func_8004E730(c, m);
                    }
                    break;
                }
                case 0x80094DA0: {
                    shortFrame = true;
                    c.V1 = M.ReadU32((c.S0 + 8));
                    c.A0 = 0x1F800000;
                    c.A0 = M.ReadU32((c.A0 + 0xA4));
                    // The speed word grows by 40 each pass, and a sixteenth of it is added to
                    // offset 40 of the object: speeds 40, 80 and 120 add 2, 5 and 7.
                    c.V1 = c.V1 + 40;
                    M.WriteU32((c.S0 + 8), c.V1);
                    c.V0 = M.ReadU32((c.A0 + 40));
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = c.V0 + c.V1;
                    M.WriteU32((c.A0 + 40), c.V0);
                    // Nothing more happens until offset 40 reaches 430. Then func_8002BAEC gets
                    // the address 36 into the object, 100, 7 and 0, the speed word clears, and the
                    // state byte becomes 3.
                    c.V0 = ((int)(c.V0) < 430) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.A0 = c.A0 + 36;
                    } else {
                        c.A0 = c.A0 + 36;
                        c.A1 = 0x64;
                        c.A2 = 7;
                        c.A3 = 0;
                        c.RA = 0x80094DE0;
                        func_8002BAEC(c, m);
                        c.V0 = 3;
                        M.WriteU32((c.S0 + 8), 0);
                        M.WriteU8((c.S0 + 3), (byte)c.V0);
                    }
                    break;
                }
                case 0x80094DF0: {
                    shortFrame = true;
                    c.V0 = M.ReadU32((c.S0 + 8));
                    c.A0 = 0x1F800000;
                    c.A0 = M.ReadU32((c.A0 + 0xA4));
                    c.V0 = c.V0 + 1;
                    M.WriteU32((c.S0 + 8), c.V0);
                    c.V0 = M.ReadU32((c.A0 + 36));
                    c.V1 = M.ReadU32((c.A0 + 44));
                    // This state moves offset 36 by 4 and offset 44 by 1 each pass. The speed word
                    // grows by 1, so offset 40 gains nothing for 15 passes and then 1 per pass.
                    c.V0 = c.V0 + 4;
                    c.V1 = c.V1 + 1;
                    M.WriteU32((c.A0 + 36), c.V0);
                    M.WriteU32((c.A0 + 44), c.V1);
                    c.V1 = M.ReadU32((c.S0 + 8));
                    c.V0 = M.ReadU32((c.A0 + 40));
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = c.V0 + c.V1;
                    M.WriteU32((c.A0 + 40), c.V0);
                    // At 755 the state byte becomes 4, and func_8004E730 is called for 0xB6F5 and
                    // 0xB6F6 with A2 = 0.
                    c.V0 = ((int)(c.V0) < 755) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = 4;
                    } else {
                        c.V0 = 4;
                        M.WriteU8((c.S0 + 3), (byte)c.V0);
                        c.A0 = 0xB6F5;
                        c.A1 = 0xC000;
                        c.A2 = 0;
                        c.RA = 0x80094E50;
                        func_8004E730(c, m);
                        c.A0 = 0xB6F6;
                        c.A1 = 0xC000;
                        c.A2 = 0;
                        c.RA = 0x80094E64;
                        func_8004E730(c, m);
                    }
                    break;
                }
                case 0x80094E64: {
                    shortFrame = true;
                    break;
                }
                // Table entries without an inline body run through the dispatcher, and this
                // function returns right after without either epilogue.
                default:
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, jumpTarget);
                    return;
            }
            // Cases that set shortFrame restore RA and S0 from SP+28 and SP+24 and add 32 to SP,
            // skipping the S2 and S1 tail.
            if (shortFrame) {
                c.RA = M.ReadU32((c.SP + 28));
                c.S0 = M.ReadU32((c.SP + 24));
                c.SP = c.SP + 32;
                return;
            }
        }
        // Entries are 4 bytes: a halfword key at V1 and a halfword index at S0 = V1 + 2. The loop
        // ends only on a key equal to A0, so that key must be present.
        if (scanTable) {
            c.V0 = 0x800E0000;
            c.V1 = c.V0 + 0x3E8;
            c.V0 = 0x800E0000;
            c.A1 = c.V0 - 0x60B8;
            c.S0 = c.V1 + 2;
            while (true) {
                // Interrupts are polled on each probe because the loop has no fixed bound.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = M.ReadU16((c.V1 + 0));
                if (c.V0 == c.A0) {
                    c.V1 = 0x1F800000;
                    c.V1 = M.ReadU32((c.V1 + 0xA4));
                    c.V0 = M.ReadU32((c.V1 + 36));
                    M.WriteU32((c.SP + 24), c.V0);
                    c.A0 = M.ReadU32((c.V1 + 40));
                    M.WriteU32((c.SP + 28), c.A0);
                    c.V0 = M.ReadU32((c.V1 + 44));
                    M.WriteU32((c.SP + 32), c.V0);
                    c.V0 = M.ReadU32((c.V1 + 8));
                    c.V0 = M.ReadU16((c.V0 + 88));
                    // This builds the same vector as case 0x80093CC4: three words copied to SP+24,
                    // with the middle one lowered by half the signed halfword.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.A0 = c.A0 - c.V0;
                    M.WriteU32((c.SP + 28), c.A0);
                    c.A0 = M.ReadU16((c.S0 + 0));
                    // The index selects a 20-byte record (i*5*4) in the table at A1; index 3 reads
                    // offset 60.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = M.ReadU32((c.V0 + 0));
                    c.V0 = c.V0 & 8;
                    // When bit 3 of the record's first word is clear, func_80076B68 gets the index
                    // and the vector. A0 is reloaded afterwards because argument registers are not
                    // preserved across calls.
                    if (c.V0 == 0) {
                        c.A1 = c.SP + 24;
                        c.RA = 0x80093E30;
                        func_80076B68(c, m);
                        c.A0 = M.ReadU16((c.S0 + 0));
                    }
                    // Every match ends by calling func_8005E07C with the index and 1.
                    c.A1 = 1;
                    c.RA = 0x80093E3C;
                    func_8005E07C(c, m);
                    break;
                }
                c.S0 = c.S0 + 4;
                c.V1 = c.V1 + 4;
            }
        }
        // Shared tail: a nonzero S2 goes as A1 to func_80075FBC, with A0 set to the address 36
        // into the 0x1F8000A4 object and A2 = 1.
        if (c.S2 == 0) {
            c.A1 = c.S2;
        } else {
            c.A1 = c.S2;
            c.A0 = 0x1F800000;
            c.A0 = M.ReadU32((c.A0 + 0xA4));
            c.A2 = 1;
            c.A0 = c.A0 + 36;
            c.RA = 0x80093E6C;
            func_80075FBC(c, m);
        }
        // A nonzero S1 goes as A0 to func_80066E28, with A1 to A3 and the stack argument at SP+16
        // all zero.
        if (c.S1 == 0) {
            c.A0 = c.S1;
        } else {
            c.A0 = c.S1;
            M.WriteU32((c.SP + 16), 0);
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80093E88;
            func_80066E28(c, m);
        }
        // Restores the four saved registers and releases the 56-byte frame.
        c.RA = M.ReadU32((c.SP + 52));
        c.S2 = M.ReadU32((c.SP + 48));
        c.S1 = M.ReadU32((c.SP + 44));
        c.S0 = M.ReadU32((c.SP + 40));
        c.SP = c.SP + 56;
    }
}
