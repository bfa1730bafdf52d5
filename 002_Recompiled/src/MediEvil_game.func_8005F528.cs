/*
 * Parses a zero-terminated byte string picked by the request's source word, splits it into lines,
 * and builds a second block that describes the measured and positioned result. The work block that
 * func_800A403C returns for 3392 is kept in S5 throughout. It holds 24-byte records from S5+196,
 * 12-byte row entries from S5+3316 and a 16-byte summary at S5+3376, while frame slots hold the
 * cursor, the current record and entry, and the running maxima. The main do-while reads one byte
 * per pass. Byte 64 starts an escape whose token is interpreted by one of three modes in SP+80,
 * and other bytes add their width to S6 and their count to S3 until a line-end request closes the
 * line. After the zero byte, the gathered sizes fix the width, height and row count, and a second
 * func_800A403C block is made, with its pointer kept in GP+1552. That block is filled with copies,
 * positions and per-row and per-record calls, and the work block is passed to func_800A42B4 last.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F528(CpuContext c, IMemory m) {  
        var a = (PSMemory)m;
        // Opens a 272-byte frame. S0–S7, FP and RA are saved at SP+232..268 and reloaded at the
        // end. SP+16..28 carry the stack arguments of callees that take more than four, and the
        // rest holds the parse state described below.
        c.SP = unchecked(c.SP - 272);
        a.WriteU32( unchecked(c.SP + 232), c.S0);
        c.S0 = c.A0;
        // Frame defaults: the halfword at SP+192 starts at 440 and SP+200 at 140, and they act as
        // the width and height limits. SP+208 is a minimum count, SP+216 selects the vertical
        // placement rule, and SP+220 points at a three-byte entry that is read at the end.
        c.T2 = 440;
        c.T3 = 140;
        a.WriteU16( unchecked(c.SP + 192), unchecked((ushort)(c.T2)));
        c.T2 = 2148466688;
        c.T2 = unchecked(c.T2 - 10364);
        // func_800AC6D0 is called with SP+32, 0 and 4. Those four bytes are the two halfword slots
        // that read_pair fills, and the symbol loop near the end reads both of them whether or not
        // an escape set them.
        c.A0 = unchecked(c.SP + 32);
        c.A1 = 0;
        c.A2 = 4;
        a.WriteU32( unchecked(c.SP + 268), c.RA);
        a.WriteU32( unchecked(c.SP + 264), c.FP);
        a.WriteU32( unchecked(c.SP + 260), c.S7);
        a.WriteU32( unchecked(c.SP + 256), c.S6);
        a.WriteU32( unchecked(c.SP + 252), c.S5);
        a.WriteU32( unchecked(c.SP + 248), c.S4);
        a.WriteU32( unchecked(c.SP + 244), c.S3);
        a.WriteU32( unchecked(c.SP + 240), c.S2);
        a.WriteU32( unchecked(c.SP + 236), c.S1);
        a.WriteU16( unchecked(c.SP + 200), unchecked((ushort)(c.T3)));
        a.WriteU16( unchecked(c.SP + 208), 0);
        a.WriteU32( unchecked(c.SP + 216), 0);
        a.WriteU32( unchecked(c.SP + 220), c.T2);
        c.RA = 0x8005F58C;
        func_800AC6D0(c, m);
        // Work block: func_800A403C is called with 3392 and 0, and its result stays in S5 until it
        // is handed to func_800A42B4 at the very end. Offsets used in it reach S5+3392, the end of
        // the 16 bytes at S5+3376.
        c.A0 = 3392;
        c.V0 = a.ReadU16(unchecked(c.S0 + 4));
        c.A1 = 0;
        // Sets bit 0 and clears bit 1 of the request's halfword at +4. 65533 has every bit but bit
        // 1 set, so all other bits are kept.
        c.V0 |= 1;
        c.V0 &= 65533;
        a.WriteU16( unchecked(c.S0 + 4),unchecked((ushort)(c.V0)));
        c.RA = 0x8005F5A8;
        func_800A403C(c, m);
        c.S5 = c.V0;
        // SP+88 and SP+92 are the base and moving pointer of the 12-byte row entries at S5+3316.
        // SP+84 and SP+76 are the base and moving pointer of the 24-byte records at S5+196. The
        // bases never move, and later code subtracts them to turn pointers back into indices.
        c.T3 = unchecked(c.S5 + 3316);
        c.T2 = c.T3;
        c.A0 = c.S5;
        c.A1 = 0;
        c.A2 = 196;
        a.WriteU32( unchecked(c.SP + 88), c.T3);
        c.T3 = unchecked(c.S5 + c.A2);
        a.WriteU32( unchecked(c.SP + 92), c.T2);
        a.WriteU32( unchecked(c.SP + 84), c.T3);
        a.WriteU32( unchecked(c.SP + 76), c.T3);
        c.RA = 0x8005F5D8;
        // func_8002348C is called with S5, 0 and 196, then with S5+3376, 0 and 16. The defaults
        // stored next all lie inside the first 196 bytes and come after the first call. SP+96
        // keeps S5+3376, the summary whose +4 counts row entries, +8 keeps the widest item byte
        // and +12 gets a quotient at the end.
        func_8002348C(c, m);
        c.T2 = unchecked(c.S5 + 3376);
        c.A0 = c.T2;
        c.A1 = 0;
        c.A2 = 16;
        // Work-block defaults: +72 is 15, the row height later used to turn heights into row
        // counts. +74 is 7, half of it, the same pair L_8005F9B0 writes. +70 is all ones, +4 is
        // the request pointer, and +0 and +126 are cleared.
        c.V0 = 15;
        a.WriteU32( unchecked(c.SP + 96), c.T2);
        a.WriteU16( unchecked(c.S5 + 72), unchecked((ushort)(c.V0)));
        c.V0 = 7;
        a.WriteU16( unchecked(c.S5 + 74), unchecked((ushort)(c.V0)));
        c.V0 = unchecked((uint)(-1));
        a.WriteU32( unchecked(c.S5 + 4), c.S0);
        a.WriteU16( unchecked(c.S5 + 126), 0);
        a.WriteU32( unchecked(c.S5 + 0), 0);
        a.WriteU16( unchecked(c.S5 + 70), unchecked((ushort)(c.V0)));
        c.RA = 0x8005F614;
        func_8002348C(c, m);
        // The cursor in SP+72 starts at 0, so later checks can tell whether source 507 or 516
        // already supplied one. S5+8 (the source record), +20, +64 and +164 get their defaults.
        // +164 holds 1048576 unless a source record or an L_8005F934 case replaces it.
        c.V0 = 1048576;
        a.WriteU32( unchecked(c.SP + 72), 0);
        a.WriteU32( unchecked(c.S5 + 8), 0);
        a.WriteU32( unchecked(c.S5 + 20), 0);
        a.WriteU32( unchecked(c.S5 + 64), 0);
        a.WriteU32( unchecked(c.S5 + 164), c.V0);
        // Source word 507 takes its cursor from func_8006FFB0, and 516 from the routine at the
        // fixed address given to Dispatcher.Call. Either result is stored in the global word at
        // 2148401152−23548 and in SP+72. Any other value goes straight to select_source with the
        // cursor still 0.
        c.V1 = a.ReadU32(unchecked(c.S0 + 0));
        c.V0 = 507;
        if (c.V1 == c.V0) {
            c.V0 = 516;
        } else {
            c.V0 = 516;
            if (c.V1 != c.V0) {
                goto select_source;
            }
            goto dispatch_lookup;
        }
        c.RA = 0x8005F654;
        func_8006FFB0(c, m);
        c.V1 = 2148401152;
        goto store_result;
    dispatch_lookup: ;
        c.RA = 0x8005F664;
        Dispatcher.Call(c, m, 2147566696);
        c.V1 = 2148401152;
    store_result: ;
        a.WriteU32( unchecked(c.V1 - 23548), c.V0);
        a.WriteU32( unchecked(c.SP + 72), c.V0);
    select_source: ;
        // select_source splits the source word by range. Below 401 it indexes the word table at
        // 2148401152−26436 (entry id×4). From 401 to 518 the source record is the global at
        // 2148401152−23552, whose +4 word comes from the same table at (id−100)×4 unless 507 or
        // 516 stored a cursor there already. From 519 up, the word itself is taken as the record
        // pointer. Example: id 450 reads the table word 1400 bytes in.
        c.A0 = a.ReadU32(unchecked(c.S0 + 0));
        c.V0 = c.A0 < 401 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = c.A0 < 519 ? 1u : 0u;
        } else {
            c.V0 = c.A0 < 519 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(unchecked(c.SP + 72));
                if (c.V0 != 0) {
                    c.V0 = 2148401152;
                } else {
                    c.V0 = 2148401152;
                    c.V1 = 2148401152;
                    c.V1 = unchecked(c.V1 - 26436);
                    c.V0 = unchecked(c.A0 - 100);
                    c.V0 <<= 2;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V1 = a.ReadU32(unchecked(c.V0));
                    c.V0 = 2148401152;
                    a.WriteU32( unchecked(c.V0 - 23548), c.V1);
                    c.V0 = 2148401152;
                }
                c.V0 = unchecked(c.V0 - 23552);
                a.WriteU32( unchecked(c.S5 + 8), c.V0);
            } else {
                a.WriteU32( unchecked(c.S5 + 8), c.A0);
            }
            c.A0 = unchecked(c.S5 + 8);
            c.RA = 0x8005F6D8;
            // func_80062E08 receives the address of S5+8. Its result is stored in S5+20 and
            // becomes the cursor. When 507 or 516 had supplied a cursor, that earlier pointer,
            // reloaded from SP+72, is then passed to func_800A42B4.
            func_80062E08(c, m);
            c.A0 = a.ReadU32(unchecked(c.SP + 72));
            if (c.A0 == 0) {
                a.WriteU32( unchecked(c.S5 + 20), c.V0);
            } else {
                a.WriteU32( unchecked(c.S5 + 20), c.V0);
                c.RA = 0x8005F6F0;
                func_800A42B4(c, m);
            }
            // Bit 0 of the source record's first halfword selects 3 rather than 2 for S5+64. The
            // record's word at +12 replaces the 1048576 default in S5+164.
            c.V0 = a.ReadU32(unchecked(c.S5 + 8));
            c.V0 = a.ReadU16(c.V0);
            c.V0 &= 1;
            if (c.V0 == 0) {
                c.V1 = 2;
            } else {
                c.V1 = 2;
                c.V1 = 3;
            }
            c.V0 = a.ReadU32(unchecked(c.S5 + 8));
            a.WriteU32( unchecked(c.S5 + 64), c.V1);
            c.V1 = a.ReadU32(unchecked(c.S5 + 20));
            c.V0 = a.ReadU32(unchecked(c.V0 + 12));
            a.WriteU32( unchecked(c.SP + 72), c.V1);
            a.WriteU32( unchecked(c.S5 + 164), c.V0);
            goto reset_fp;
        }
        // Source words below 401 take the table word at id×4 as the cursor (id 5 reads 20 bytes
        // in). These paths never write S5+8, so it stays 0. That 0 decides the slot-0 lookup in
        // lookup_font and skips func_80062798 at the end.
        c.V0 = a.ReadU32(unchecked(c.SP + 72));
        if (c.V0 != 0) {
            c.FP = 0;
            goto init_parse;
        }
        c.FP = 0;
        c.V0 = 2148401152;
        c.V0 = unchecked(c.V0 - 26436);
        c.V1 = unchecked(c.A0 << 2);
        c.V1 = unchecked(c.V1 + c.V0);
        c.V0 = a.ReadU32(unchecked(c.V1));
        a.WriteU32( unchecked(c.SP + 72), c.V0);
    reset_fp: ;
        c.FP = 0;
    // init_parse: FP is the current line number, reset only here and by mode-1 token 110. S6 sums
    // widths and S3 counts bytes on the current line. The words are SP+80 mode (0 settings, 1
    // body, 2 after a break), SP+100 position to zero, SP+104 kind flag, SP+108 break request,
    // SP+112 line-end request, SP+116 wrap pending and SP+120 end mark. The halfwords are SP+128
    // running sum, SP+136 widest line, SP+144 line count, SP+152 longest count, SP+160 slot index,
    // SP+168 breaks and SP+176 emitted items.
    init_parse: ;
        c.S3 = c.FP;
        c.S6 = c.FP;
        c.V0 = a.ReadU32(unchecked(c.SP + 76));
        c.T2 = a.ReadU32(unchecked(c.SP + 92));
        c.T3 = unchecked(c.SP + 72);
        a.WriteU32( unchecked(c.SP + 80), 0);
        a.WriteU32( unchecked(c.SP + 104), 0);
        a.WriteU32( unchecked(c.SP + 100), 0);
        a.WriteU16( unchecked(c.SP + 152), 0);
        a.WriteU16( unchecked(c.SP + 144), 0);
        a.WriteU16( unchecked(c.SP + 136), 0);
        a.WriteU16( unchecked(c.SP + 160), 0);
        a.WriteU16( unchecked(c.SP + 176), 0);
        a.WriteU16( unchecked(c.SP + 168), 0);
        a.WriteU16( unchecked(c.SP + 128), 0);
        a.WriteU32( unchecked(c.SP + 120), 0);
        a.WriteU32( unchecked(c.SP + 108), 0);
        a.WriteU32( unchecked(c.SP + 112), 0);
        a.WriteU32( unchecked(c.SP + 116), 0);
        // SP+224 keeps the address of the cursor slot. That address is what func_80060D48
        // receives, so it can move the cursor past what it parses. S7 points at the count field
        // (+8) of the current row entry, and the first record's flags at +2 are cleared.
        a.WriteU32( unchecked(c.SP + 224), c.T3);
        c.S7 = unchecked(c.T2 + 8);
        a.WriteU16( unchecked(c.V0 + 2), 0);
        uint target;
        long product;
        ulong wideProduct;
        // Runs one pass per byte until a zero byte has been read into S4. The `continue` in
        // check_word jumps to that test, and every nested loop calls Poll on each pass, as this
        // one does.
        do {
            Poll(c, m);
            c.V0 = a.ReadU32(unchecked(c.SP + 72));
            c.T3 = a.ReadU32(unchecked(c.SP + 100));
            // Reads the byte at the cursor and steps past it. If the last line end left a position
            // in SP+100, a zero byte is then written there and the slot is cleared, which splits
            // the string into zero-terminated lines in place. The read happens first, so the byte
            // at that position is still seen once.
            c.S4 = a.ReadU8(c.V0);
            c.V0 = unchecked(c.V0 + 1);
            if (c.T3 == 0) {
                a.WriteU32( unchecked(c.SP + 72), c.V0);
            } else {
                a.WriteU32( unchecked(c.SP + 72), c.V0);
                a.WriteU8( unchecked(c.T3), 0);
                a.WriteU32( unchecked(c.SP + 100), 0);
            }
            // Byte 64 starts an escape, and normally the byte after it is read as the token. When
            // a wrap is pending (SP+116 is 1), the 64 was written by the line-end step, so the
            // token is taken as 62 without reading further and the flag is cleared. Mode 1 then
            // turns that 62 into a break request.
            c.V1 = unchecked(c.S4 & 255);
            c.V0 = 64;
            if (c.V1 != c.V0) {
                c.T3 = 1;
            } else {
                c.T3 = 1;
                c.T2 = a.ReadU32(unchecked(c.SP + 116));
                if (c.T2 != c.T3) {
                    c.S4 = 62;
                } else {
                    c.S4 = 62;
                    a.WriteU32( unchecked(c.SP + 116), 0);
                    goto token_read;
                }
                c.V0 = a.ReadU32(unchecked(c.SP + 72));
                c.S4 = a.ReadU8(c.V0);
                c.V0 = unchecked(c.V0 + 1);
                a.WriteU32( unchecked(c.SP + 72), c.V0);
            // The token is interpreted by mode. Mode 1 goes to the byte checks after the first
            // table, mode 0 to the settings table indexed by token−40, and mode 2 to parse_command
            // indexed by token−66; any other mode ignores it. Settings indices of 81 or more are
            // ignored, and bytes below 40 wrap to huge unsigned indices and are ignored too.
            token_read: ;
                c.T2 = a.ReadU32(unchecked(c.SP + 80));
                c.T3 = 1;
                if (c.T2 == c.T3) {
                    c.V1 = unchecked(c.S4 & 255);
                } else {
                    c.V1 = unchecked(c.S4 & 255);
                    if (c.T2 == 0) {
                        c.V0 = 2;
                    } else {
                        c.V0 = 2;
                        if (c.T2 == c.V0) {
                            c.V1 = unchecked(c.S4 - 66);
                            goto parse_command;
                        }
                        c.V1 = unchecked(c.S4 - 66);
                        goto L_80060084;
                    }
                    c.V1 = unchecked(c.S4 - 40);
                    c.V0 = c.V1 < 81 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V1 <<= 2;
                        goto L_80060084;
                    }
                    c.V1 <<= 2;
                    // The handler address is the 4-byte word at 2148270080+24140+index×4 in
                    // memory. The switch maps the loaded address to its label, and an address with
                    // no label is handed to Dispatcher.Call, after which this method returns at
                    // once.
                    c.V0 = 2148270080;
                    c.V0 = unchecked(c.V0 + 24140);
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V0 = a.ReadU32(unchecked(c.V1));
                    target = c.V0;
                    switch (target) {
                        case 2147874916: goto L_8005F864;
                        case 2147874932: goto L_8005F874;
                        case 2147874976: goto L_8005F8A0;
                        case 2147874992: goto L_8005F8B0;
                        case 2147875044: goto L_8005F8E4;
                        case 2147875060: goto L_8005F8F4;
                        case 2147875092: goto L_8005F914;
                        case 2147875104: goto L_8005F920;
                        case 2147875124: goto L_8005F934;
                        case 2147875248: goto L_8005F9B0;
                        case 2147875276: goto L_8005F9CC;
                        case 2147875292: goto L_8005F9DC;
                        case 2147875300: goto L_8005F9E4;
                        case 2147875308: goto L_8005F9EC;
                        case 2147875436: goto L_8005FA6C;
                        case 2147875604: goto L_8005FB14;
                        case 2147875708: goto L_8005FB7C;
                        case 2147875820: goto L_8005FBEC;
                        case 2147876996: goto L_80060084;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // Each settings handler with an argument calls func_80060D48 with the cursor
                // slot's address and uses V0 as the parsed value. This one replaces the width
                // limit in SP+192.
                L_8005F864:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F86C;
                    func_80060D48(c, m);
                    a.WriteU16( unchecked(c.SP + 192), unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Height limit: the value minus its remainder by the row height at S5+72, making
                // it a multiple of that height. Example: 100 with height 15 has remainder 10, so
                // 90 is stored. The division uses sign-extended 16-bit values, and with a row
                // height of 0 it is skipped and HI keeps an earlier value.
                L_8005F874:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F87C;
                    func_80060D48(c, m);
                    c.V1 = c.V0 << 16;
                    c.A0 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.S5 + 72))))));
                    c.V1 = unchecked((uint)(unchecked((int)(unchecked((int)(c.V1)) >> 16))));
                    if (c.A0 != 0) {
                        if (c.V1 == 2147483648 && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = unchecked((uint)((int)c.V1 / (int)c.A0));
                            c.HI = unchecked((uint)((int)c.V1 % (int)c.A0));
                        }
                    }
                    c.A0 = c.HI;
                    c.V0 = unchecked(c.V0 - c.A0);
                    a.WriteU16( unchecked(c.SP + 200), unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Minimum count in SP+208. After the parse, a longest-line count below it is
                // raised to it, and the widest line is set to 13 times it.
                L_8005F8A0:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F8A8;
                    func_80060D48(c, m);
                    a.WriteU16( unchecked(c.SP + 208), unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Stores value×30 in the halfword S5+90, and the same product sign-extended from
                // 16 bits in the word S5+156. It then sets the flag value 2 in S5+68. Example: 4
                // gives 120 in both.
                L_8005F8B0:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F8B8;
                    func_80060D48(c, m);
                    c.V1 = c.V0 << 4;
                    c.V1 = unchecked(c.V1 - c.V0);
                    c.V0 = c.V1 << 1;
                    c.V1 <<= 17;
                    a.WriteU16( unchecked(c.S5 + 90), unchecked((ushort)(c.V0)));
                    c.V0 = a.ReadU16(unchecked(c.S5 + 68));
                    c.V1 = unchecked((uint)(unchecked((int)(unchecked((int)(c.V1)) >> 16))));
                    a.WriteU32( unchecked(c.S5 + 156), c.V1);
                    c.V0 |= 2;
                    a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Stores the value in S5+126 unchanged.
                L_8005F8E4:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F8EC;
                    func_80060D48(c, m);
                    a.WriteU16( unchecked(c.S5 + 126), unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Points SP+220 at the 4-byte entry value×4 past 2148401152+21028. The three bytes
                // there become +128..130 of the result block at the end. Entry 1, at +21032, is
                // the one the end check skips.
                L_8005F8F4:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F8FC;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 2;
                    c.V1 = 2148401152;
                    c.V1 = unchecked(c.V1 + 21028);
                    c.V0 = unchecked(c.V0 + c.V1);
                    a.WriteU32( unchecked(c.SP + 220), c.V0);
                    goto L_80060084;
                // SP+216 = 1 changes the vertical position at the end from 208 minus the height to
                // 120 minus half the height.
                L_8005F914:
                    c.T2 = 1;
                    a.WriteU32( unchecked(c.SP + 216), c.T2);
                    goto L_80060084;
                // Sets flag bit 0 in S5+68. With it set, S5+90 is recomputed after the parse.
                L_8005F920:
                    c.V0 = a.ReadU16(unchecked(c.S5 + 68));
                    c.V0 |= 1;
                    a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // First ensures S5+64 is nonzero, since a source record may already have set it to
                // 2 or 3. An argument below 5 indexes the second table at 2148270080+24468. Its
                // four handlers clear S5+164, OR 516 into S5+68, do both, or restore 1048576 in
                // S5+164. Larger values do nothing.
                L_8005F934:
                    c.V0 = a.ReadU32(unchecked(c.S5 + 64));
                    if (c.V0 != 0) {
                        c.T3 = 1;
                    } else {
                        c.T3 = 1;
                        a.WriteU32( unchecked(c.S5 + 64), c.T3);
                    }
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F950;
                    func_80060D48(c, m);
                    c.V1 = c.V0;
                    c.V0 = c.V1 < 5 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V1 <<= 2;
                        goto L_80060084;
                    }
                    c.V1 <<= 2;
                    c.V0 = 2148270080;
                    c.V0 = unchecked(c.V0 + 24468);
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V0 = a.ReadU32(unchecked(c.V1));
                    target = c.V0;
                    switch (target) {
                        case 2147875196: goto L_8005F97C;
                        case 2147875204: goto L_8005F984;
                        case 2147875216: goto L_8005F990;
                        case 2147875236: goto L_8005F9A4;
                        case 2147876996: goto L_80060084;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                L_8005F97C:
                    a.WriteU32( unchecked(c.S5 + 164), 0);
                    goto L_80060084;
                L_8005F984:
                    c.V0 = a.ReadU16(unchecked(c.S5 + 68));
                    c.V0 |= 516;
                    goto store_flags;
                L_8005F990:
                    c.V0 = a.ReadU16(unchecked(c.S5 + 68));
                    a.WriteU32( unchecked(c.S5 + 164), 0);
                    c.V0 |= 516;
                store_flags:
                    a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V0)));
                    goto L_80060084;
                L_8005F9A4:
                    c.V0 = 1048576;
                    a.WriteU32( unchecked(c.S5 + 164), c.V0);
                    goto L_80060084;
                // Row height: S5+72 takes the value and S5+74 takes it sign-extended and shifted
                // right once, the same pair as the 15 and 7 defaults. Example: 20 gives 20 and 10.
                L_8005F9B0:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F9B8;
                    func_80060D48(c, m);
                    a.WriteU16( unchecked(c.S5 + 72), unchecked((ushort)(c.V0)));
                    c.V0 <<= 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 17));
                    a.WriteU16( unchecked(c.S5 + 74), unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Stores the value as the word at S5+192.
                L_8005F9CC:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005F9D4;
                    func_80060D48(c, m);
                    a.WriteU32( unchecked(c.S5 + 192), c.V0);
                    goto L_80060084;
                // These four entries differ only in the slot and in S2. The slot in S1 is 0 for
                // lookup_font and 1 for setup_second. S2 is 32768 or 0; it is ORed into the slot's
                // first value and picks which multiplier byte read_pair uses.
                L_8005F9DC:
                    c.S2 = 32768;
                    goto lookup_font;
                L_8005F9E4:
                    c.S2 = 32768;
                    goto setup_second;
                L_8005F9EC:
                    c.S2 = 0;
                // Slot 0's word S5+108 depends on which global source record S5+8 holds. The three
                // known records take words 1400, 1404 or 1408 bytes into the table at
                // 2148401152−26436. Any other value, including 0, takes 2148466688−10360, which
                // slot 1 always uses. The halfword S5+116 is cleared as well.
                lookup_font:
                    c.V1 = a.ReadU32(unchecked(c.S5 + 8));
                    c.V0 = 2148401152;
                    c.V0 = unchecked(c.V0 - 11076);
                    if (c.V1 != c.V0) {
                        c.S1 = 0;
                    } else {
                        c.S1 = 0;
                        c.T2 = 2148401152;
                        c.T2 = unchecked(c.T2 - 26436);
                        c.V0 = a.ReadU32(unchecked(c.T2 + 1400));
                        a.WriteU32( unchecked(c.S5 + 108), c.V0);
                        goto clear_first;
                    }
                    c.V0 = 2148401152;
                    c.V0 = unchecked(c.V0 - 23720);
                    if (c.V1 != c.V0) {
                        c.V0 = 2148401152;
                    } else {
                        c.V0 = 2148401152;
                        c.T3 = 2148401152;
                        c.T3 = unchecked(c.T3 - 26436);
                        c.V0 = a.ReadU32(unchecked(c.T3 + 1404));
                        a.WriteU32( unchecked(c.S5 + 108), c.V0);
                        goto clear_first;
                    }
                    c.V0 = unchecked(c.V0 - 23524);
                    if (c.V1 != c.V0) {
                        c.V0 = 2148466688;
                    } else {
                        c.V0 = 2148466688;
                        c.T2 = 2148401152;
                        c.T2 = unchecked(c.T2 - 26436);
                        c.V0 = a.ReadU32(unchecked(c.T2 + 1408));
                        a.WriteU32( unchecked(c.S5 + 108), c.V0);
                        goto clear_first;
                    }
                    c.V0 = unchecked(c.V0 - 10360);
                    a.WriteU32( unchecked(c.S5 + 108), c.V0);
                clear_first:
                    a.WriteU16( unchecked(c.S5 + 116), 0);
                    goto read_pair;
                L_8005FA6C:
                    c.S2 = 0;
                setup_second:
                    c.S1 = 1;
                    c.V0 = 2148466688;
                    c.V0 = unchecked(c.V0 - 10360);
                    a.WriteU32( unchecked(c.S5 + 112), c.V0);
                    a.WriteU16( unchecked(c.S5 + 118), 0);
                // read_pair reads two numbers and skips one byte between them. The first, ORed
                // with S2, goes to the halfword SP+32+2×slot. The second goes to S5+104+2×slot, is
                // scaled by a byte from the table at 2148335616−6928 (+8 when S2 is 0, +20 when it
                // is 32768), and its low 16 bits are stored back. Example: 3 with a byte of 12
                // stores 36.
                read_pair:
                    c.A0 = a.ReadU32(unchecked(c.SP + 224));
                    c.S0 = c.S1 << 1;
                    c.RA = 0x8005FA90;
                    func_80060D48(c, m);
                    c.A1 = unchecked(c.SP + c.S0);
                    c.A0 = a.ReadU32(unchecked(c.SP + 224));
                    c.V1 = a.ReadU32(unchecked(c.SP + 72));
                    c.V0 = c.V0 | c.S2;
                    a.WriteU16( unchecked(c.A1 + 32),unchecked((ushort)(c.V0)));
                    c.V1 = unchecked(c.V1 + 1);
                    a.WriteU32( unchecked(c.SP + 72), c.V1);
                    c.RA = 0x8005FAB0;
                    func_80060D48(c, m);
                    c.V1 = unchecked(c.S5 + c.S0);
                    a.WriteU16( unchecked(c.V1 + 104),unchecked((ushort)(c.V0)));
                    c.V0 <<= 16;
                    if (c.S2 != 0) {
                        c.A0 = unchecked((uint)(unchecked((int)(unchecked((int)(c.V0)) >> 16))));
                    } else {
                        c.A0 = unchecked((uint)(unchecked((int)(unchecked((int)(c.V0)) >> 16))));
                        c.T3 = 2148335616;
                        c.T3 = unchecked(c.T3 - 6928);
                        c.V0 = a.ReadU8(unchecked(c.T3 + 8));
                        product = unchecked((int)c.A0 * (long)(int)c.V0);
                        c.LO = unchecked((uint)product);
                        c.HI = unchecked((uint)(product >> 32));
                        goto store_scaled;
                    }
                    c.V0 = 2148335616;
                    c.V0 = a.ReadU8(unchecked(c.V0 - 6908));
                    product = unchecked((int)c.A0 * (long)(int)c.V0);
                    c.LO = unchecked((uint)product);
                    c.HI = unchecked((uint)(product >> 32));
                // Records which slot was filled: the flag value 8 in S5+68 for slot 0, 16 for slot
                // 1.
                store_scaled:
                    c.T2 = c.LO;
                    a.WriteU16( unchecked(c.V1 + 104),unchecked((ushort)(c.T2)));
                    c.V0 = a.ReadU16(unchecked(c.S5 + 68));
                    if (c.S1 == 0) {
                        c.V0 |= 8;
                        a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V0)));
                        goto L_80060084;
                    }
                    c.V0 |= 16;
                    a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V0)));
                    goto L_80060084;
                // Argument 0 writes 2147942400−3620 to S5+0 and then, like argument 1, writes
                // 2147942400−3248 to S5+188. Argument 2 writes only S5+0, with 2147942400+4520.
                // Negative and larger values change nothing.
                L_8005FB14:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FB1C;
                    func_80060D48(c, m);
                    c.V1 = c.V0;
                    c.T3 = 1;
                    if (c.V1 == c.T3) {
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                    } else {
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                        if (c.V0 != 0) {
                            if (c.V1 == 0) {
                                c.V0 = 2147942400;
                                goto set_handler;
                            }
                            c.V0 = 2147942400;
                            goto L_80060084;
                        }
                        c.V0 = 2;
                        if (c.V1 == c.V0) {
                            c.V0 = 2147942400;
                            goto set_alt_handler;
                        }
                        c.V0 = 2147942400;
                        goto L_80060084;
                    set_handler:
                        c.V0 = unchecked(c.V0 - 3620);
                        a.WriteU32( unchecked(c.S5 + 0), c.V0);
                    }
                    c.V0 = 2147942400;
                    c.V0 = unchecked(c.V0 - 3248);
                    a.WriteU32( unchecked(c.S5 + 188), c.V0);
                    goto L_80060084;
                set_alt_handler:
                    c.V0 = unchecked(c.V0 + 4520);
                    a.WriteU32( unchecked(c.S5 + 0), c.V0);
                    goto L_80060084;
                // Stores the value in S5+70. func_8006D960 is called first only when the global
                // word GP+1804 is nonzero, then the sign-extended value goes to func_8006DB4C.
                // S5+90 keeps that result less 128 when this is positive, else 1: a result of 200
                // stores 72, and 100 stores 1. S5+0 then gets 2147876864+16148, and flag bit 0 is
                // set.
                L_8005FB7C:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FB84;
                    func_80060D48(c, m);
                    c.V1 = a.ReadU32(unchecked(c.GP + 1804));
                    if (c.V1 == 0) {
                        a.WriteU16( unchecked(c.S5 + 70), unchecked((ushort)(c.V0)));
                    } else {
                        a.WriteU16( unchecked(c.S5 + 70), unchecked((ushort)(c.V0)));
                        c.RA = 0x8005FB9C;
                        func_8006D960(c, m);
                    }
                    c.A0 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.S5 + 70))))));
                    c.RA = 0x8005FBA8;
                    func_8006DB4C(c, m);
                    c.V1 = c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = unchecked((uint)(unchecked((int)(unchecked((int)(c.V0)) >> 16))));
                    c.V0 = unchecked(c.V0 - 128);
                    if ((int)c.V0 <= 0) {
                        a.WriteU16( unchecked(c.S5 + 90), unchecked((ushort)(c.V1)));
                    } else {
                        a.WriteU16( unchecked(c.S5 + 90), unchecked((ushort)(c.V1)));
                        c.V0 = unchecked(c.V1 - 128);
                        goto store_width;
                    }
                    c.V0 = 1;
                store_width:
                    a.WriteU16( unchecked(c.S5 + 90),unchecked((ushort)(c.V0)));
                    c.V0 = 2147876864;
                    c.V1 = a.ReadU16(unchecked(c.S5 + 68));
                    c.V0 = unchecked(c.V0 + 16148);
                    a.WriteU32( unchecked(c.S5 + 0), c.V0);
                    c.V1 |= 1;
                    a.WriteU16( unchecked(c.S5 + 68),unchecked((ushort)(c.V1)));
                    goto L_80060084;
                // Ends the settings phase: mode becomes 1 and the cursor steps back two bytes, so
                // the escape byte and its token are read again as body input.
                L_8005FBEC:
                    c.V0 = a.ReadU32(unchecked(c.SP + 72));
                    c.T2 = 1;
                    a.WriteU32( unchecked(c.SP + 80), c.T2);
                    c.V0 = unchecked(c.V0 - 2);
                    a.WriteU32( unchecked(c.SP + 72), c.V0);
                    goto L_80060084;
                }
                // Mode 1 acts on three tokens. 100 calls a routine picked by an argument, 62
                // requests a break, and 110 also resets FP before requesting one. Any other token
                // is ignored.
                c.V0 = 100;
                if (c.V1 == c.V0) {
                    c.V0 = (int)c.V1 < 101 ? 1u : 0u;
                } else {
                    c.V0 = (int)c.V1 < 101 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 62;
                    } else {
                        c.V0 = 62;
                        if (c.V1 == c.V0) {
                            c.T3 = 1;
                            goto set_break;
                        }
                        c.T3 = 1;
                        goto L_80060084;
                    }
                    c.V0 = 110;
                    if (c.V1 == c.V0) {
                        c.T3 = 1;
                        goto clear_line;
                    }
                    c.T3 = 1;
                    goto L_80060084;
                }
                // Token 100: the sign-extended argument n picks the routine word at
                // 2148401152−23560+n×4. Dispatcher.Call runs it with A0 pointing at slot SP+160 of
                // the current record, which is +12+4×index. Its V0 is added to S3, and 12 times it
                // to the width S6. Example: a result of 3 adds 3 to the count and 36 to the width.
                c.A0 = unchecked(c.SP + 72);
                c.RA = 0x8005FC44;
                func_80060D48(c, m);
                c.V1 = 2148401152;
                c.V1 = unchecked(c.V1 - 23560);
                c.V0 <<= 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 14));
                c.V0 = unchecked(c.V0 + c.V1);
                c.T3 = a.ReadU16(unchecked(c.SP + 160));
                c.V1 = a.ReadU32(unchecked(c.SP + 76));
                c.V0 = a.ReadU32(unchecked(c.V0));
                c.S0 = c.T3 << 16;
                c.S0 = unchecked((uint)((int)c.S0 >> 16));
                c.A0 = c.S0 << 2;
                c.A0 = unchecked(c.A0 + 12);
                c.A0 = unchecked(c.V1 + c.A0);
                c.RA = 0x8005FC7C;
                Dispatcher.Call(c, m, c.V0);
                c.S3 = unchecked(c.S3 + c.V0);
                c.V0 <<= 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V1 = c.V0 << 1;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 <<= 2;
                // If the routine filled that slot, SP+160 moves on to the first empty slot after
                // it, so the next call gets a fresh one. An empty slot leaves the index unchanged.
                c.S0 = unchecked(c.S0 + 1);
                c.A0 = a.ReadU32(unchecked(c.SP + 76));
                c.S0 <<= 2;
                c.S0 = unchecked(c.A0 + c.S0);
                c.V0 = a.ReadU32(unchecked(c.S0 + 8));
                if (c.V0 == 0) {
                    c.S6 = unchecked(c.S6 + c.V1);
                    goto L_80060084;
                }
                c.S6 = unchecked(c.S6 + c.V1);
                while (true) {
                    Poll(c, m);
                    c.T2 = a.ReadU16(unchecked(c.SP + 160));
                    c.V0 = unchecked(c.T2 + 1);
                    c.V1 = c.V0 << 16;
                    c.V1 = unchecked((uint)((int)c.V1 >> 14));
                    c.V1 = unchecked(c.V1 + c.A0);
                    c.V1 = a.ReadU32(unchecked(c.V1 + 12));
                    if (c.V1 == 0) {
                        break;
                    }
                    a.WriteU16( unchecked(c.SP + 160), unchecked((ushort)(c.V0)));
                }
                a.WriteU16( unchecked(c.SP + 160), unchecked((ushort)(c.V0)));
                goto L_80060084;
            // clear_line zeroes FP and falls into set_break. Both leave SP+108 at 1, and
            // check_break acts on it at the end of a pass with no line end pending.
            clear_line:
                c.FP = 0;
            set_break:
                a.WriteU32( unchecked(c.SP + 108), c.T3);
                goto L_80060084;
            // Mode 2 tokens index the table at 2148270080+24492 by token−66. An index of 53 or
            // more falls through to L_8005FF74, which only requests a line end.
            parse_command:
                c.V0 = c.V1 < 53 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 2148270080;
                } else {
                    c.V0 = 2148270080;
                    c.V0 = unchecked(c.V0 + 24492);
                    c.V1 <<= 2;
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V0 = a.ReadU32(unchecked(c.V1));
                    target = c.V0;
                    switch (target) {
                        case 2147876120: goto L_8005FD18;
                        case 2147876156: goto L_8005FD3C;
                        case 2147876216: goto L_8005FD78;
                        case 2147876252: goto L_8005FD9C;
                        case 2147876304: goto L_8005FDD0;
                        case 2147876400: goto L_8005FE30;
                        case 2147876724: goto L_8005FF74;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // These handlers each pick a signed 16-bit value and a kind in S2, and end at
                // emit_glyph. This one reads the value at 2148401152−23596+2n and uses kind 1.
                L_8005FD18:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FD20;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 2148401152;
                    c.T2 = unchecked(c.T2 - 23596);
                    c.V0 = unchecked(c.V0 + c.T2);
                    c.S1 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.V0))))));
                    c.S2 = 1;
                    goto glyph_from_s1;
                // Two-level lookup, kind 1. The index is n plus 4 times the halfword at
                // 2148466688−4514. The signed byte at 2148401152−23572 plus that index, doubled,
                // selects the halfword in the −23596 table.
                L_8005FD3C:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FD44;
                    func_80060D48(c, m);
                    c.A0 = 2148401152;
                    c.V1 = 2148466688;
                    c.A0 = unchecked(c.A0 - 23572);
                    c.S2 = 1;
                    c.V1 = a.ReadU16(unchecked(c.V1 - 4514));
                    c.T3 = 2148401152;
                    c.V1 <<= 2;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V0 = unchecked((uint)(sbyte)a.ReadU8(c.V0));
                    c.T3 = unchecked(c.T3 - 23596);
                    c.V0 = c.V0 << ((int)c.S2 & 31);
                    goto read_glyph;
                // Reads the value at 2148401152−23692+2n and uses kind 3.
                L_8005FD78:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FD80;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 2148401152;
                    c.T2 = unchecked(c.T2 - 23692);
                    c.V0 = unchecked(c.V0 + c.T2);
                    c.S1 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.V0))))));
                    c.S2 = 3;
                    goto glyph_from_s1;
                // Kind 9. The argument is also stored as a byte at +10 of the current record
                // before the same −23692 lookup.
                L_8005FD9C:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FDA4;
                    func_80060D48(c, m);
                    c.S1 = c.V0;
                    c.S2 = 9;
                    c.T3 = 2148401152;
                    c.V0 = a.ReadU32(unchecked(c.SP + 76));
                    c.T3 = unchecked(c.T3 - 23692);
                    a.WriteU8( unchecked(c.V0 + 10), unchecked((byte)(c.S1)));
                    c.V0 = c.S1 << 1;
                read_glyph:
                    c.V0 = unchecked(c.V0 + c.T3);
                    c.S1 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.V0))))));
                    c.A0 = c.S1;
                    goto emit_glyph;
                // Kind 1, or kind 5 when the 37, 106, 114 sequence has set SP+104 since the last
                // break.
                L_8005FDD0:
                    c.A0 = unchecked(c.SP + 72);
                    c.RA = 0x8005FDD8;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 2148401152;
                    c.T2 = unchecked(c.T2 - 23692);
                    c.V0 = unchecked(c.V0 + c.T2);
                    c.S2 = 1;
                    c.T3 = a.ReadU32(unchecked(c.SP + 104));
                    c.S1 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.V0))))));
                    if (c.T3 != c.S2) {
                        c.A0 = c.S1;
                        goto emit_glyph;
                    }
                    c.A0 = c.S1;
                    c.S2 = 5;
                glyph_from_s1:
                    c.A0 = c.S1;
                // emit_glyph calls func_80060D04 with the value, the address of the record-pointer
                // slot (so it can advance records), the kind, the line width so far as a signed
                // 16-bit x, and FP as a fifth argument at SP+16. SP+176 counts these calls, and
                // the final block reserves 56 bytes for each.
                emit_glyph:
                    c.A1 = unchecked(c.SP + 76);
                    c.A2 = c.S2;
                    c.A3 = c.S6 << 16;
                    c.A3 = unchecked((uint)((int)c.A3 >> 16));
                    a.WriteU32( unchecked(c.SP + 16), c.FP);
                    c.RA = 0x8005FE1C;
                    func_80060D04(c, m);
                    c.T2 = a.ReadU16(unchecked(c.SP + 176));
                    c.T2 = unchecked(c.T2 + 1);
                    a.WriteU16( unchecked(c.SP + 176), unchecked((ushort)(c.T2)));
                    goto L_80060084;
                // Closes a row entry. The record pointer first steps back one record. The argument
                // goes to entry +0, +2 and +4 are cleared, +6 gets FP, the count at +8 starts at 0
                // and +10 gets that record's index.
                L_8005FE30:
                    c.V0 = a.ReadU32(unchecked(c.SP + 76));
                    c.A0 = unchecked(c.SP + 72);
                    c.V0 = unchecked(c.V0 - 24);
                    a.WriteU32( unchecked(c.SP + 76), c.V0);
                    c.RA = 0x8005FE44;
                    func_80060D48(c, m);
                    c.T3 = a.ReadU32(unchecked(c.SP + 92));
                    c.A1 = a.ReadU32(unchecked(c.SP + 72));
                    c.V1 = a.ReadU32(unchecked(c.SP + 76));
                    a.WriteU16( unchecked(c.T3), unchecked((ushort)(c.V0)));
                    a.WriteU16( unchecked(c.S7 - 6), 0);
                    a.WriteU16( unchecked(c.S7 - 4), 0);
                    a.WriteU16( unchecked(c.S7 - 2), unchecked((ushort)(c.FP)));
                    a.WriteU16( unchecked(c.S7), 0);
                    c.T2 = a.ReadU32(unchecked(c.SP + 84));
                    c.V1 = unchecked(c.V1 - c.T2);
                    // Index = (pointer − base)/24 without a divide. The chain multiplies by
                    // 1431655765, three times which wraps to −1, so 24k becomes −8k. Negating and
                    // shifting right by 3 leaves k. Example: an offset of 72 gives 3. Only exact
                    // multiples of 24 come out right, which 24-byte record stepping ensures.
                    c.V0 = c.V1 << 2;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V1 = c.V0 << 4;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V1 = c.V0 << 8;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V1 = c.V0 << 16;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = unchecked(0u - c.V0);
                    c.V0 = unchecked((uint)((int)c.V0 >> 3));
                    a.WriteU16( unchecked(c.S7 + 2), unchecked((ushort)(c.V0)));
                    // Each following byte 118 adds one item to the row. The cursor skips the 118
                    // and the argument n is stored at record +10. Byte 5 of the 20-byte entry n at
                    // 2148401152−24760 picks the value in the −23692 table. func_80060D04 is then
                    // called with kind 73, and the entry count at S7 goes up by one.
                    c.V1 = a.ReadU8(c.A1);
                    c.V0 = 118;
                    if (c.V1 != c.V0) {
                        c.V0 = 2148401152;
                    } else {
                        c.V0 = 2148401152;
                        c.S0 = unchecked(c.V0 - 24760);
                        do {
                            Poll(c, m);
                            c.A0 = unchecked(c.SP + 72);
                            c.V0 = unchecked(c.A1 + 1);
                            a.WriteU32( unchecked(c.SP + 72), c.V0);
                            c.RA = 0x8005FEC0;
                            func_80060D48(c, m);
                            c.S1 = c.V0;
                            c.A1 = unchecked(c.SP + 76);
                            c.A2 = 73;
                            c.A3 = c.S6 << 16;
                            c.A3 = unchecked((uint)((int)c.A3 >> 16));
                            c.T3 = 2148401152;
                            c.V0 = a.ReadU32(unchecked(c.SP + 76));
                            c.T3 = unchecked(c.T3 - 23692);
                            a.WriteU8( unchecked(c.V0 + 10), unchecked((byte)(c.S1)));
                            c.V0 = c.S1 << 2;
                            c.V0 = unchecked(c.V0 + c.S1);
                            c.V0 <<= 2;
                            c.V0 = unchecked(c.V0 + c.S0);
                            c.V0 = a.ReadU8(unchecked(c.V0 + 5));
                            c.T2 = a.ReadU16(unchecked(c.SP + 176));
                            c.V0 <<= 1;
                            c.V0 = unchecked(c.V0 + c.T3);
                            c.S1 = unchecked((uint)(unchecked((short)(a.ReadU16(unchecked(c.V0))))));
                            c.T2 = unchecked(c.T2 + 1);
                            a.WriteU16( unchecked(c.SP + 176), unchecked((ushort)(c.T2)));
                            a.WriteU32( unchecked(c.SP + 16), c.FP);
                            c.A0 = c.S1;
                            c.RA = 0x8005FF1C;
                            func_80060D04(c, m);
                            c.V0 = a.ReadU16(unchecked(c.S7));
                            c.A1 = a.ReadU32(unchecked(c.SP + 72));
                            c.V0 = unchecked(c.V0 + 1);
                            a.WriteU16( unchecked(c.S7), unchecked((ushort)(c.V0)));
                            c.V1 = a.ReadU8(c.A1);
                            c.V0 = 118;
                        } while (c.V1 == c.V0);
                    }
                    // Moves to the next entry and adds one to the summary count at +4. It then
                    // requests a line end and moves the cursor on by two bytes, which the line-end
                    // step takes back.
                    c.S7 = unchecked(c.S7 + 12);
                    c.T3 = a.ReadU32(unchecked(c.SP + 92));
                    c.V1 = a.ReadU32(unchecked(c.SP + 72));
                    c.T3 = unchecked(c.T3 + 12);
                    a.WriteU32( unchecked(c.SP + 92), c.T3);
                    c.T3 = a.ReadU32(unchecked(c.SP + 96));
                    c.T2 = 1;
                    a.WriteU32( unchecked(c.SP + 112), c.T2);
                    c.V0 = a.ReadU32(unchecked(c.T3 + 4));
                    c.V1 = unchecked(c.V1 + 2);
                    c.V0 = unchecked(c.V0 + c.T2);
                    a.WriteU32( unchecked(c.T3 + 4), c.V0);
                    a.WriteU32( unchecked(c.SP + 72), c.V1);
                    goto L_80060084;
                }
            // Only requests a line end. It is reached from its own table entry and from mode-2
            // tokens that are out of range.
            L_8005FF74:
                c.T2 = 1;
                a.WriteU32( unchecked(c.SP + 112), c.T2);
                goto L_80060084;
            }
            // Byte 37 consumes one more byte through the cursor slot. A 35 counts as one byte of
            // width 24. A 106 followed by 114 sets SP+104, so later L_8005FDD0 items use kind 5.
            // Any other byte is consumed and ignored.
            c.V0 = 37;
            if (c.V1 != c.V0) {
                c.V0 = 35;
            } else {
                c.V0 = 35;
                c.T3 = a.ReadU32(unchecked(c.SP + 224));
                c.V1 = a.ReadU32(unchecked(c.T3));
                c.A0 = a.ReadU8(c.V1);
                c.V1 = unchecked(c.V1 + 1);
                if (c.A0 == c.V0) {
                    a.WriteU32( unchecked(c.T3), c.V1);
                } else {
                    a.WriteU32( unchecked(c.T3), c.V1);
                    c.V0 = 106;
                    if (c.A0 != c.V0) goto L_80060084;
                    c.V0 = a.ReadU8(c.V1);
                    c.V1 = unchecked(c.V1 + 1);
                    a.WriteU32( unchecked(c.T3), c.V1);
                    c.V1 = 114;
                    if (c.V0 != c.V1) {
                        c.T2 = 1;
                        goto L_80060084;
                    }
                    c.T2 = 1;
                    a.WriteU32( unchecked(c.SP + 104), c.T2);
                    goto L_80060084;
                }
                c.S3 = unchecked(c.S3 + 1);
                c.S6 = unchecked(c.S6 + 24);
                goto L_80060084;
            }
            // The zero byte ends the string: it puts the end mark 16 in SP+120 and requests a line
            // end. The do-while stops after this pass because S4 is 0.
            if (c.V1 != 0) {
                c.T3 = 2148335616;
            } else {
                c.T3 = 2148335616;
                c.T3 = 16;
                c.T2 = 1;
                a.WriteU32( unchecked(c.SP + 120), c.T3);
                a.WriteU32( unchecked(c.SP + 112), c.T2);
                goto L_80060084;
            }
            // Any other byte b adds its width, the byte at (word at 2148335616−6928+4) + 4×b −
            // 126. For b = 100 that is 274 bytes past the pointer. S3 counts the byte. If the line
            // is now wider than the signed width limit in SP+192, it wraps.
            c.T3 = unchecked(c.T3 - 6928);
            c.V0 = c.V1 << 2;
            c.A0 = a.ReadU32(unchecked(c.T3 + 4));
            c.T2 = a.ReadU16(unchecked(c.SP + 192));
            c.V0 = unchecked(c.V0 + c.A0);
            c.V1 = a.ReadU8(unchecked(c.V0 - 126));
            c.V0 = c.T2 << 16;
            c.V1 = unchecked(c.S6 + c.V1);
            c.S6 = c.V1;
            c.V1 <<= 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            // Wrap: the cursor walks back one byte at a time, starting with the byte just added.
            // Each byte's width comes off S6 and one comes off S3, until byte 32 is reached; its
            // width comes off too and the cursor stays on it. Then the end mark 32 is set, and
            // SP+116 and SP+112 are set so the line-end step writes 64 over that 32.
            if (c.V0 == 0) {
                c.S3 = unchecked(c.S3 + 1);
            } else {
                c.S3 = unchecked(c.S3 + 1);
                c.A1 = 32;
                while (true) {
                    Poll(c, m);
                    c.V1 = a.ReadU32(unchecked(c.SP + 72));
                    c.V0 = unchecked(c.V1 - 1);
                    a.WriteU32( unchecked(c.SP + 72), c.V0);
                    c.S4 = a.ReadU8(unchecked(c.V1 - 1));
                    c.V1 = unchecked(c.S4 & 255);
                    c.V0 = c.V1 << 2;
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V0 = a.ReadU8(unchecked(c.V0 - 126));
                    c.S3 = unchecked(c.S3 - 1);
                    if (c.V1 == c.A1) {
                        break;
                    }
                    c.S6 = unchecked(c.S6 - c.V0);
                }
                c.S6 = unchecked(c.S6 - c.V0);
                c.T3 = 32;
                c.T2 = 1;
                a.WriteU32( unchecked(c.SP + 120), c.T3);
                c.T3 = c.T2;
                a.WriteU32( unchecked(c.SP + 116), c.T2);
                a.WriteU32( unchecked(c.SP + 112), c.T3);
            }
        // L_80060084 is where every token and byte ends. With a line end pending, a pending wrap
        // writes 64 at the cursor; otherwise the cursor steps back two bytes so the next pass
        // reads the last two again. Either way the position is saved in SP+100 and gets its zero
        // byte on the next pass, after being read.
        L_80060084: ;
            c.T2 = a.ReadU32(unchecked(c.SP + 112));
            c.T3 = 1;
            if (c.T2 != c.T3) {
                c.T2 = 1;
                goto check_break;
            }
            c.T2 = 1;
            c.T2 = a.ReadU32(unchecked(c.SP + 116));
            if (c.T2 != c.T3) {
                c.V0 = 64;
            } else {
                c.V0 = 64;
                c.V1 = a.ReadU32(unchecked(c.SP + 72));
                a.WriteU8( unchecked(c.V1), unchecked((byte)(c.V0)));
                goto rewind_done;
            }
            c.V0 = a.ReadU32(unchecked(c.SP + 72));
            c.V0 = unchecked(c.V0 - 2);
            a.WriteU32( unchecked(c.SP + 72), c.V0);
        rewind_done:
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(unchecked(c.SP + 136));
            c.T3 = a.ReadU32(unchecked(c.SP + 72));
            c.V0 = c.T2 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                a.WriteU32( unchecked(c.SP + 100), c.T3);
            } else {
                a.WriteU32( unchecked(c.SP + 100), c.T3);
                a.WriteU16( unchecked(c.SP + 136), unchecked((ushort)(c.S6)));
            }
            c.T3 = a.ReadU16(unchecked(c.SP + 152));
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0) {
                a.WriteU16( unchecked(c.SP + 152), unchecked((ushort)(c.S3)));
            }
            c.T2 = a.ReadU16(unchecked(c.SP + 128));
            c.T3 = a.ReadU16(unchecked(c.SP + 152));
            c.T2 = unchecked(c.T2 + c.T3);
            a.WriteU16( unchecked(c.SP + 128), unchecked((ushort)(c.T2)));
            // FP moves to the next line, and SP+144 keeps the highest FP seen. The line sums and
            // slot index restart at 0, the mode becomes 1 and the request is cleared. check_break
            // is skipped on this pass.
            c.T2 = a.ReadU16(unchecked(c.SP + 144));
            c.FP = unchecked(c.FP + 1);
            c.V0 = c.T2 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
            if (c.V0 == 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                a.WriteU16( unchecked(c.SP + 144), unchecked((ushort)(c.FP)));
            }
            c.S3 = c.S6;
            c.T3 = 1;
            a.WriteU16( unchecked(c.SP + 160), 0);
            a.WriteU32( unchecked(c.SP + 80), c.T3);
            a.WriteU32( unchecked(c.SP + 112), 0);
            goto check_word;
        // mark_word ORs the end mark, 16 or 32, into the flags of the record that check_word
        // found.
        mark_word:
            Poll(c, m);
            c.T2 = a.ReadU32(unchecked(c.SP + 120));
            c.V0 = c.A0 | c.T2;
            a.WriteU16( unchecked(c.V1 + 2), unchecked((ushort)(c.V0)));
            goto word_done;
        // check_break runs only when no line end is pending. It closes the current record: FP at
        // +0, +2..+6 cleared, the cursor at +8 and a zero in slot SP+160. SP+76 then moves to the
        // next record with its flags cleared. The break is counted in SP+168, SP+104 is cleared
        // and the mode becomes 2.
        check_break:
            c.T3 = a.ReadU32(unchecked(c.SP + 108));
            if (c.T3 == c.T2) {
                c.T3 = a.ReadU16(unchecked(c.SP + 168));
                c.V0 = a.ReadU32(unchecked(c.SP + 76));
                c.V1 = a.ReadU32(unchecked(c.SP + 72));
                a.WriteU32( unchecked(c.SP + 104), 0);
                a.WriteU32( unchecked(c.SP + 108), 0);
                c.T3 = unchecked(c.T3 + c.T2);
                c.T2 = 2;
                a.WriteU16( unchecked(c.SP + 168), unchecked((ushort)(c.T3)));
                a.WriteU32( unchecked(c.SP + 80), c.T2);
                a.WriteU16( unchecked(c.V0), unchecked((ushort)(c.FP)));
                a.WriteU16( unchecked(c.V0 + 2), 0);
                a.WriteU16( unchecked(c.V0 + 4), 0);
                a.WriteU16( unchecked(c.V0 + 6), 0);
                a.WriteU32( unchecked(c.V0 + 8), c.V1);
                c.T3 = a.ReadU16(unchecked(c.SP + 160));
                c.V1 = c.T3 << 16;
                c.V1 = unchecked((uint)((int)c.V1 >> 14));
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = unchecked(c.V0 + 24);
                a.WriteU32( unchecked(c.V1 + 12), 0);
                a.WriteU32( unchecked(c.SP + 76), c.V0);
                a.WriteU16( unchecked(c.V0 + 2), 0);
            }
        // When an end mark is set, searches back from the record before the current one to the
        // base for the first record with flag bit 0 clear, and ORs the mark into it. If there is
        // none, nothing is marked. The mark is cleared either way.
        check_word:
            c.T2 = a.ReadU32(unchecked(c.SP + 120));
            if (c.T2 == 0) {
                continue;
            }
            c.V1 = a.ReadU32(unchecked(c.SP + 76));
            c.T3 = a.ReadU32(unchecked(c.SP + 84));
            c.V1 = unchecked(c.V1 - 24);
            c.V0 = c.V1 < c.T3 ? 1u : 0u;
            if (c.V0 == 0) {
                do {
                    Poll(c, m);
                    c.A0 = a.ReadU16(unchecked(c.V1 + 2));
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0) {
                        goto mark_word;
                    }
                    c.T2 = a.ReadU32(unchecked(c.SP + 84));
                    c.V1 = unchecked(c.V1 - 24);
                    c.V0 = c.V1 < c.T2 ? 1u : 0u;
                } while (c.V0 == 0);
            }
        word_done:
            a.WriteU32( unchecked(c.SP + 120), 0);
        } while (c.S4 != 0);
        // SP+184 gets the record count including the current record, using the same divide-by-24
        // chain plus 1: 48 bytes in gives 3. The current record is then ended with all ones at +0
        // and cleared flags.
        c.A0 = a.ReadU32(unchecked(c.SP + 76));
        c.T3 = a.ReadU32(unchecked(c.SP + 84));
        c.V1 = unchecked(c.A0 - c.T3);
        c.V0 = c.V1 << 2;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = c.V0 << 4;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = c.V0 << 8;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = c.V0 << 16;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(0u - c.V0);
        c.V0 = unchecked((uint)((int)c.V0 >> 3));
        c.V0 = unchecked(c.V0 + 1);
        a.WriteU16( unchecked(c.SP + 184), unchecked((ushort)(c.V0)));
        c.V0 = unchecked((uint)(-1));
        a.WriteU16( unchecked(c.A0), unchecked((ushort)(c.V0)));
        a.WriteU16( unchecked(c.A0 + 2), 0);
        // Applies the minimum from SP+208. A smaller longest count is raised to it, and the widest
        // line becomes 13 times it, so 10 gives 130.
        c.T2 = a.ReadU16(unchecked(c.SP + 152));
        c.T3 = a.ReadU16(unchecked(c.SP + 208));
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.A0 = unchecked((uint)((int)c.V1 >> 16));
        } else {
            c.A0 = unchecked((uint)((int)c.V1 >> 16));
            c.T2 = c.T3;
            a.WriteU16( unchecked(c.SP + 152), unchecked((ushort)(c.T2)));
            c.V0 = c.A0 << 1;
            c.V0 = unchecked(c.V0 + c.A0);
            c.V0 <<= 2;
            c.V0 = unchecked(c.V0 + c.A0);
            a.WriteU16( unchecked(c.SP + 136), unchecked((ushort)(c.V0)));
        }
        // With at least one row entry, walks the entries from last to first. A1 keeps the largest
        // item count. For each entry's records, from index +10 up to index+count−1, summary +8
        // keeps the largest byte +2 of the item that each record points to at +16.
        c.T3 = a.ReadU32(unchecked(c.SP + 96));
        c.V0 = a.ReadU32(unchecked(c.T3 + 4));
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            c.V0 = a.ReadU32(unchecked(c.SP + 92));
            c.T3 = a.ReadU32(unchecked(c.SP + 88));
            c.T2 = c.V0;
            c.T2 = unchecked(c.T2 - 12);
            if (c.V0 == c.T3) {
                a.WriteU32( unchecked(c.SP + 92), c.T2);
            } else {
                a.WriteU32( unchecked(c.SP + 92), c.T2);
                c.A0 = c.T2;
                while (true) {
                    Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = unchecked((uint)(short)a.ReadU16(unchecked(c.A0 + 8)));
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    c.V1 = a.ReadU16(unchecked(c.A0 + 8));
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.A0 + 8)));
                    c.V1 = unchecked((uint)(short)a.ReadU16(unchecked(c.A0 + 10)));
                    c.T2 = a.ReadU32(unchecked(c.SP + 84));
                    c.S3 = unchecked(c.V0 - 1);
                    c.V0 = c.V1 << 1;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 <<= 3;
                    c.V1 = unchecked(c.T2 + c.V0);
                    if ((int)c.S3 < 0) {
                        a.WriteU32( unchecked(c.SP + 76), c.V1);
                    } else {
                        a.WriteU32( unchecked(c.SP + 76), c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = unchecked(c.V0 + c.S3);
                        c.V0 <<= 3;
                        c.V1 = unchecked(c.V0 + c.V1);
                        while (true) {
                            Poll(c, m);
                            c.V0 = a.ReadU32(unchecked(c.V1 + 16));
                            c.T3 = a.ReadU32(unchecked(c.SP + 96));
                            c.S1 = a.ReadU8(unchecked(c.V0 + 2));
                            c.V0 = a.ReadU32(unchecked(c.T3 + 8));
                            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                            if (c.V0 != 0) {
                                a.WriteU32( unchecked(c.T3 + 8), c.S1);
                            }
                            c.S3 = unchecked(c.S3 - 1);
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = unchecked(c.V1 - 24);
                        }
                        c.V1 = unchecked(c.V1 - 24);
                    }
                    c.V0 = c.A0;
                    c.A0 = unchecked(c.A0 - 12);
                    c.T2 = a.ReadU32(unchecked(c.SP + 92));
                    c.T3 = a.ReadU32(unchecked(c.SP + 88));
                    c.T2 = unchecked(c.T2 - 12);
                    if (c.V0 == c.T3) {
                        break;
                    }
                    a.WriteU32( unchecked(c.SP + 92), c.T2);
                }
                a.WriteU32( unchecked(c.SP + 92), c.T2);
            }
            // S1 = widest item × largest count. If it exceeds the widest line it replaces it. If
            // it also exceeds the width limit, the limit becomes an odd multiple of the item
            // width: (item + limit − 1)/item, made odd, times the item width. Items of 20 with a
            // limit of 440 give 22, then 23, so 460. The height limit becomes row height plus 15.
            c.T2 = a.ReadU32(unchecked(c.SP + 96));
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32(unchecked(c.T2 + 8));
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            product = unchecked((int)c.A0 * (long)(int)c.V0);
            c.LO = unchecked((uint)product);
            c.HI = unchecked((uint)(product >> 32));
            c.T2 = a.ReadU16(unchecked(c.SP + 136));
            c.V0 = c.T2 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.S1 = c.LO;
            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16(unchecked(c.SP + 192));
                c.V0 = c.T3 << 16;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    a.WriteU16( unchecked(c.SP + 136), unchecked((ushort)(c.S1)));
                } else {
                    a.WriteU16( unchecked(c.SP + 136), unchecked((ushort)(c.S1)));
                    c.T2 = a.ReadU32(unchecked(c.SP + 96));
                    c.V0 = a.ReadU16(unchecked(c.T2 + 8));
                    c.V1 = unchecked(c.T3 - 1);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 <<= 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    if (c.A0 != 0) {
                        if (c.V0 == 2147483648 && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    product = unchecked((int)c.S1 * (long)(int)c.A0);
                    c.LO = unchecked((uint)product);
                    c.HI = unchecked((uint)(product >> 32));
                    c.T2 = c.LO;
                    a.WriteU16( unchecked(c.SP + 192), unchecked((ushort)(c.T2)));
                }
            }
            c.V0 = a.ReadU16(unchecked(c.S5 + 72));
            c.V0 = unchecked(c.V0 + 15);
            a.WriteU16( unchecked(c.SP + 200), unchecked((ushort)(c.V0)));
        }
        // The width limit shrinks to the widest line if that is smaller, and the height limit to
        // line count × row height if that is smaller. S6 becomes the rows that fit, rounded up:
        // (height − 1 + row)/row. Example: 3 lines of 15 give 45, then 59/15 = 3. A row height of
        // 0 skips the divide and leaves LO as it was.
        c.T2 = a.ReadU16(unchecked(c.SP + 136));
        c.A2 = a.ReadU16(unchecked(c.S5 + 72));
        c.V0 = c.T2 << 16;
        c.T2 = a.ReadU16(unchecked(c.SP + 144));
        product = unchecked((int)c.T2 * (long)(int)c.A2);
        c.LO = unchecked((uint)product);
        c.HI = unchecked((uint)(product >> 32));
        c.T3 = a.ReadU16(unchecked(c.SP + 192));
        c.V1 = c.T3 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = a.ReadU16(unchecked(c.SP + 136));
            a.WriteU16( unchecked(c.SP + 192), unchecked((ushort)(c.T3)));
        }
        c.T2 = a.ReadU16(unchecked(c.SP + 200));
        c.V0 = c.A0 << 16;
        c.A1 = unchecked((uint)((int)c.V0 >> 16));
        c.V1 = c.T2 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            a.WriteU16( unchecked(c.SP + 200), unchecked((ushort)(c.A0)));
        }
        c.T3 = a.ReadU16(unchecked(c.SP + 200));
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = c.T3 << 16;
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        c.V0 = unchecked(c.V0 - 1);
        c.V0 = unchecked(c.V0 + c.V1);
        if (c.V1 != 0) {
            if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) {
                c.LO = 2147483648;
                c.HI = 0;
            } else {
                c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
            }
        }
        c.V0 = c.LO;
        // Only with flag bit 0 in S5+68, S5+90 becomes (lines × row height) × 4096 divided by a
        // divisor. When S5+90 is nonzero the divisor is S5+90 × 15 >> 6; otherwise it is ((SP+128
        // × 75) >> 10) × 60. Example: 45 with S5+90 = 64 gives 184320/15 = 12288.
        c.V1 = a.ReadU16(unchecked(c.S5 + 68));
        c.V1 &= 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = unchecked((uint)(short)a.ReadU16(unchecked(c.S5 + 90)));
            if (c.A0 == 0) {
                c.V1 = c.A1 << 12;
            } else {
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = unchecked(c.V0 - c.A0);
                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                if (c.V0 != 0) {
                    if (c.V1 == 2147483648 && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = unchecked((uint)((int)c.V1 / (int)c.V0));
                        c.HI = unchecked((uint)((int)c.V1 % (int)c.V0));
                    }
                }
                c.V1 = c.LO;
                a.WriteU16( unchecked(c.S5 + 90), unchecked((ushort)(c.V1)));
                goto layout_done;
            }
            c.T2 = a.ReadU16(unchecked(c.SP + 128));
            c.A1 <<= 12;
            c.V0 = c.T2 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.A0 = c.V0 << 2;
            c.A0 = unchecked(c.A0 + c.V0);
            c.V1 = c.A0 << 4;
            c.V1 = unchecked(c.V1 - c.A0);
            c.V1 = unchecked((uint)((int)c.V1 >> 10));
            c.V0 = c.V1 << 4;
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 <<= 2;
            if (c.V0 != 0) {
                if (c.A1 == 2147483648 && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648;
                    c.HI = 0;
                } else {
                    c.LO = unchecked((uint)((int)c.A1 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.A1 % (int)c.V0));
                }
            }
            c.A1 = c.LO;
            a.WriteU16( unchecked(c.S5 + 90), unchecked((ushort)(c.A1)));
        }
    // Block size: 196 bytes up front, 24 per record, 56 per emitted item, 4 per row plus 12, and 4
    // per break plus 4. Then come 64 more bytes, or 80 plus 12 per row entry. Example: 3 records,
    // 5 items, 3 rows and 1 break give 580, then 644 with no entries.
    layout_done:
        c.T2 = a.ReadU16(unchecked(c.SP + 184));
        c.T3 = a.ReadU16(unchecked(c.SP + 176));
        c.V1 = c.T2 << 16;
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = c.V1 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        c.V1 = c.V0 << 1;
        c.V0 <<= 4;
        c.V0 = unchecked(c.V0 - c.V1);
        c.S3 = c.V0 << 2;
        c.V1 = unchecked(c.S3 + 196);
        c.V1 = unchecked(c.S4 + c.V1);
        c.V0 = c.S6 << 16;
        c.S2 = unchecked((uint)((int)c.V0 >> 16));
        c.V0 = unchecked(c.S2 + 3);
        c.V0 <<= 2;
        c.V1 = unchecked(c.V1 + c.V0);
        c.T2 = a.ReadU16(unchecked(c.SP + 168));
        c.T3 = a.ReadU32(unchecked(c.SP + 96));
        c.V0 = c.T2 << 16;
        c.S0 = unchecked((uint)((int)c.V0 >> 16));
        c.V0 = unchecked(c.S0 + 1);
        c.V0 <<= 2;
        c.V1 = unchecked(c.V1 + c.V0);
        c.A0 = a.ReadU32(unchecked(c.T3 + 4));
        if ((int)c.A0 <= 0) {
            c.S1 = unchecked(c.V1 + 64);
        } else {
            c.S1 = unchecked(c.V1 + 64);
            c.V1 = unchecked(c.V1 + 80);
            c.V0 = c.A0 << 1;
            c.V0 = unchecked(c.V0 + c.A0);
            c.V0 <<= 2;
            c.S1 = unchecked(c.V1 + c.V0);
        }
        // func_800A403C is called with that size and 0. Its result is the block whose pointer
        // stays in GP+1552 for the rest of the method, and func_800234C4 is then called with it,
        // the work block and 196.
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32( unchecked(c.GP + 1552), c.A0);
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        // Lays out the areas after the first 196 bytes: +32 records, +44 the 56-byte item area,
        // +36 one word per row plus 12 bytes, +40 one word per break plus 4, and +24 the end of
        // these. With the example sizes, +44 is 268, +36 is 548, +40 is 572 and +24 is 580 bytes
        // in.
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = a.ReadU32(unchecked(c.GP + 1552));
        c.V0 = unchecked(c.V0 + 12);
        c.V1 = unchecked(c.T0 + 196);
        a.WriteU32( unchecked(c.T0 + 32), c.V1);
        c.V1 = unchecked(c.V1 + c.S4);
        a.WriteU32( unchecked(c.T0 + 44), c.V1);
        c.V1 = unchecked(c.V1 + c.S3);
        a.WriteU32( unchecked(c.T0 + 36), c.V1);
        c.V1 = unchecked(c.V1 + c.V0);
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = unchecked(c.V0 + 4);
        a.WriteU32( unchecked(c.T0 + 40), c.V1);
        c.V1 = unchecked(c.V1 + c.V0);
        a.WriteU32( unchecked(c.T0 + 24), c.V1);
        // Width and height go to +84 and +86. func_8009EFC4 is called with +80, 0, 2 and 0, and
        // its result is kept at +28. The stored height then grows by 4 plus both slot values at
        // S5+104 and +106, and by 40 more when the source record is the global at
        // 2148401152−23524.
        c.T2 = a.ReadU16(unchecked(c.SP + 192));
        c.A3 = c.A1;
        a.WriteU16( unchecked(c.T0 + 84), unchecked((ushort)(c.T2)));
        c.T3 = a.ReadU16(unchecked(c.SP + 200));
        c.A0 = unchecked(c.T0 + 80);
        a.WriteU16( unchecked(c.T0 + 86), unchecked((ushort)(c.T3)));
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = a.ReadU32(unchecked(c.GP + 1552));
        c.A0 = a.ReadU16(unchecked(c.A1 + 86));
        a.WriteU32( unchecked(c.A1 + 28), c.V0);
        c.A0 = unchecked(c.A0 + 4);
        a.WriteU16( unchecked(c.A1 + 86), unchecked((ushort)(c.A0)));
        c.V0 = a.ReadU16(unchecked(c.S5 + 104));
        c.V1 = a.ReadU16(unchecked(c.S5 + 106));
        c.V0 = unchecked(c.V0 + c.V1);
        c.A0 = unchecked(c.A0 + c.V0);
        c.V0 = 2148401152;
        c.V1 = a.ReadU32(unchecked(c.A1 + 8));
        c.V0 = unchecked(c.V0 - 23524);
        if (c.V1 != c.V0) {
            a.WriteU16( unchecked(c.A1 + 86), unchecked((ushort)(c.A0)));
        } else {
            a.WriteU16( unchecked(c.A1 + 86), unchecked((ushort)(c.A0)));
            c.V0 = unchecked(c.A0 + 40);
            a.WriteU16( unchecked(c.A1 + 86), unchecked((ushort)(c.V0)));
        }
        // Position: +80 is 256 minus half the width, so 440 gives 36. +82 is 208 minus the height,
        // or 120 minus half the height when SP+216 was set. A height of 60 gives 148 or 90.
        c.V0 = 256;
        c.T2 = a.ReadU16(unchecked(c.SP + 192));
        c.A0 = a.ReadU32(unchecked(c.GP + 1552));
        c.V1 = c.T2 << 16;
        c.V1 = unchecked((uint)((int)c.V1 >> 17));
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16( unchecked(c.A0 + 80), unchecked((ushort)(c.V0)));
        c.T3 = a.ReadU32(unchecked(c.SP + 216));
        if (c.T3 != 0) {
            c.V0 = 120;
        } else {
            c.V0 = 120;
            c.V1 = a.ReadU16(unchecked(c.A0 + 86));
            c.V0 = 208;
            goto store_y;
        }
        c.V1 = a.ReadU16(unchecked(c.A0 + 86));
        c.V1 <<= 16;
        c.V1 = unchecked((uint)((int)c.V1 >> 17));
    store_y:
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16( unchecked(c.A0 + 82), unchecked((ushort)(c.V0)));
        // For each row entry, summary +12 first gets width / widest item. A row whose items fit is
        // offset by half the spare width, otherwise by 0. Each of its records gets the entry
        // number at +11 and, at +4 and +8, x = i × item width + half that item's spare + offset.
        // Example: width 440 and item width 20 with 5 items give an offset of 170, so item 4, of
        // width 16, gets 80+2+170 = 252.
        c.T2 = a.ReadU32(unchecked(c.SP + 96));
        c.V0 = a.ReadU32(unchecked(c.T2 + 4));
        if ((int)c.V0 > 0) {
            c.T3 = a.ReadU16(unchecked(c.SP + 192));
            c.V0 = a.ReadU32(unchecked(c.T2 + 8));
            c.V1 = c.T3 << 16;
            c.A0 = unchecked((uint)((int)c.V1 >> 16));
            if (c.V0 != 0) {
                if (c.A0 == 2147483648 && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648;
                    c.HI = 0;
                } else {
                    c.LO = unchecked((uint)((int)c.A0 / (int)c.V0));
                    c.HI = unchecked((uint)((int)c.A0 % (int)c.V0));
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(unchecked(c.T2 + 4));
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                a.WriteU32( unchecked(c.T2 + 12), c.V0);
            } else {
                a.WriteU32( unchecked(c.T2 + 12), c.V0);
                c.T2 = a.ReadU32(unchecked(c.SP + 92));
                c.T1 = c.A0;
                c.A3 = unchecked(c.T2 + 8);
                c.A3 = unchecked(c.A3 + 12);
                c.T3 = a.ReadU32(unchecked(c.SP + 96));
                while (true) {
                    Poll(c, m);
                    c.V1 = unchecked((uint)(short)a.ReadU16(unchecked(c.A3)));
                    c.V0 = a.ReadU32(unchecked(c.T3 + 8));
                    product = unchecked((int)c.V1 * (long)(int)c.V0);
                    c.LO = unchecked((uint)product);
                    c.HI = unchecked((uint)(product >> 32));
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = unchecked((uint)((int)c.V0 >> 16));
                    c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = unchecked(c.T1 - c.V1);
                    } else {
                        c.V0 = unchecked(c.T1 - c.V1);
                        c.V0 >>= 1;
                        goto store_offset;
                    }
                    c.V0 = 0;
                store_offset:
                    a.WriteU16( unchecked(c.SP + 136), unchecked((ushort)(c.V0)));
                    c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.A3)));
                    c.V1 = unchecked((uint)(short)a.ReadU16(unchecked(c.A3 + 2)));
                    c.T3 = a.ReadU32(unchecked(c.SP + 84));
                    c.A1 = unchecked(c.V0 - 1);
                    c.V0 = c.V1 << 1;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 <<= 3;
                    c.V0 = unchecked(c.T3 + c.V0);
                    if ((int)c.A1 < 0) {
                        a.WriteU32( unchecked(c.SP + 76), c.V0);
                    } else {
                        a.WriteU32( unchecked(c.SP + 76), c.V0);
                        c.T2 = a.ReadU16(unchecked(c.SP + 136));
                        c.V0 = c.T2 << 16;
                        c.T0 = unchecked((uint)((int)c.V0 >> 16));
                        c.V0 = c.A1 << 1;
                        c.V0 = unchecked(c.V0 + c.A1);
                        c.A2 = c.V0 << 3;
                        while (true) {
                            Poll(c, m);
                            c.T3 = a.ReadU32(unchecked(c.SP + 96));
                            c.A0 = a.ReadU32(unchecked(c.T3 + 8));
                            product = unchecked((int)c.A1 * (long)(int)c.A0);
                            c.LO = unchecked((uint)product);
                            c.HI = unchecked((uint)(product >> 32));
                            c.V1 = a.ReadU32(unchecked(c.SP + 76));
                            c.V1 = unchecked(c.A2 + c.V1);
                            c.V0 = a.ReadU32(unchecked(c.V1 + 16));
                            c.A2 = unchecked(c.A2 - 24);
                            c.V0 = a.ReadU8(unchecked(c.V0 + 2));
                            c.A1 = unchecked(c.A1 - 1);
                            a.WriteU8( unchecked(c.V1 + 11), unchecked((byte)(c.S3)));
                            c.A0 = unchecked(c.A0 - c.V0);
                            c.S1 = unchecked((uint)((int)c.A0 >> 1));
                            c.T2 = c.LO;
                            c.V0 = unchecked(c.T2 + c.S1);
                            c.S1 = unchecked(c.V0 + c.T0);
                            a.WriteU16( unchecked(c.V1 + 4), unchecked((ushort)(c.S1)));
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            a.WriteU16( unchecked(c.V1 + 8), unchecked((ushort)(c.S1)));
                        }
                        a.WriteU16( unchecked(c.V1 + 8), unchecked((ushort)(c.S1)));
                    }
                    c.T3 = a.ReadU32(unchecked(c.SP + 96));
                    c.V0 = a.ReadU32(unchecked(c.T3 + 4));
                    c.S3 = unchecked(c.S3 + 1);
                    c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = unchecked(c.A3 + 12);
                }
                c.A3 = unchecked(c.A3 + 12);
            }
            // +48 and +52 are set 64 and 80 bytes past +24. func_800234C4 is called with +48, the
            // summary and 16, then with +52, the entry base and 12 per entry. Those sizes match
            // the summary and the row entries.
            c.A3 = a.ReadU32(unchecked(c.GP + 1552));
            c.A2 = 16;
            c.V1 = a.ReadU32(unchecked(c.A3 + 24));
            c.A1 = a.ReadU32(unchecked(c.SP + 96));
            c.V0 = unchecked(c.V1 + 64);
            a.WriteU32( unchecked(c.A3 + 48), c.V0);
            c.A0 = c.V0;
            c.V1 = unchecked(c.V1 + 80);
            a.WriteU32( unchecked(c.A3 + 52), c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = a.ReadU32(unchecked(c.SP + 88));
            c.T2 = a.ReadU32(unchecked(c.SP + 96));
            c.V0 = a.ReadU32(unchecked(c.GP + 1552));
            c.V1 = a.ReadU32(unchecked(c.T2 + 4));
            c.A0 = a.ReadU32(unchecked(c.V0 + 52));
            c.A2 = c.V1 << 1;
            c.A2 = unchecked(c.A2 + c.V1);
            c.A2 <<= 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // +134 gets the row count and +136 the break count.
        c.V1 = a.ReadU32(unchecked(c.GP + 1552));
        a.WriteU16( unchecked(c.V1 + 134), unchecked((ushort)(c.S6)));
        c.T3 = a.ReadU16(unchecked(c.SP + 168));
        c.V0 = 2148401152;
        a.WriteU16( unchecked(c.V1 + 136), unchecked((ushort)(c.T3)));
        // Unless SP+220 points at entry 1, the three bytes there are each inverted and doubled
        // into +128..130, capped at 255. Example: 200 inverts to 55 and stores 110; 100 inverts to
        // 155, doubles to 310 and stores 255.
        c.T2 = a.ReadU32(unchecked(c.SP + 220));
        c.V0 = unchecked(c.V0 + 21032);
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = a.ReadU8(c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 <<= 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8( unchecked(c.A0 + 128), unchecked((byte)(c.V0)));
            c.T3 = a.ReadU32(unchecked(c.SP + 220));
            c.V0 = a.ReadU8(unchecked(c.T3 + 1));
            c.A0 = a.ReadU32(unchecked(c.GP + 1552));
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 <<= 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8( unchecked(c.A0 + 129), unchecked((byte)(c.V0)));
            c.T2 = a.ReadU32(unchecked(c.SP + 220));
            c.V0 = a.ReadU8(unchecked(c.T2 + 2));
            c.A0 = a.ReadU32(unchecked(c.GP + 1552));
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 <<= 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8( unchecked(c.A0 + 130), unchecked((byte)(c.V0)));
        }
        // Sets +124 to 128 and +180 to 6, copies GP+2008 into +96, and puts into +100 only the
        // bits of the word at 2148466688+6444 that 786432 selects. Then, row count + 1 times,
        // func_800A6758 is called with the −6928 table, the +28 result and the longest count. Its
        // stack arguments are the width and row height. Each result fills the next +36 word, has
        // halfword +22 cleared and goes to func_800A78C0 with (0,1) and then (1,1).
        c.V0 = c.S6 << 16;
        c.S3 = unchecked((uint)((int)c.V0 >> 16));
        c.A0 = a.ReadU32(unchecked(c.GP + 1552));
        c.V1 = a.ReadU32(unchecked(c.GP + 2008));
        c.V0 = 128;
        a.WriteU16( unchecked(c.A0 + 124), unchecked((ushort)(c.V0)));
        c.V0 = 6;
        a.WriteU32( unchecked(c.A0 + 180), c.V0);
        c.V0 = 2148466688;
        a.WriteU32( unchecked(c.A0 + 96), c.V1);
        c.V1 = 786432;
        c.V0 = a.ReadU32(unchecked(c.V0 + 6444));
        c.S0 = a.ReadU32(unchecked(c.A0 + 36));
        c.V0 &= c.V1;
        if ((int)c.S3 < 0) {
            a.WriteU32( unchecked(c.A0 + 100), c.V0);
        } else {
            a.WriteU32( unchecked(c.A0 + 100), c.V0);
            c.A0 = 0;
            while (true) {
                Poll(c, m);
                c.A1 = 2148335616;
                c.V1 = a.ReadU32(unchecked(c.GP + 1552));
                c.T3 = a.ReadU16(unchecked(c.SP + 152));
                c.A1 = unchecked(c.A1 - 6928);
                a.WriteU32( unchecked(c.SP + 16), 0);
                a.WriteU32( unchecked(c.SP + 20), 0);
                c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.V1 + 84)));
                c.S3 = unchecked(c.S3 - 1);
                a.WriteU32( unchecked(c.SP + 24), c.V0);
                c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.S5 + 72)));
                c.A3 = c.T3 << 16;
                a.WriteU32( unchecked(c.SP + 28), c.V0);
                c.A2 = a.ReadU32(unchecked(c.V1 + 28));
                c.A3 = unchecked((uint)((int)c.A3 >> 16));
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                a.WriteU32( unchecked(c.S0), c.V0);
                a.WriteU16( unchecked(c.V0 + 22), 0);
                c.A0 = a.ReadU32(unchecked(c.S0));
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = a.ReadU32(unchecked(c.S0));
                c.S0 = unchecked(c.S0 + 4);
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // +120 starts at row count + 1 and rises once per nonzero slot. Slot 1 (SP+34, S5+106) is
        // handled before slot 0 (SP+32, S5+104). Bit 15 of the stored value picks the table at
        // 2148335616−6916 over −6928, the low 15 bits go in A3, and the height argument is row
        // height × the slot's scaled value. These results continue in the +36 words after the row
        // ones.
        c.S3 = 1;
        c.S2 = unchecked(c.S5 + 2);
        c.S1 = unchecked(c.SP + 34);
        c.V1 = a.ReadU32(unchecked(c.GP + 1552));
        c.V0 = unchecked(c.S6 + c.S3);
        a.WriteU16( unchecked(c.V1 + 120), unchecked((ushort)(c.V0)));
        while (true) {
            Poll(c, m);
            c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.S1)));
            if (c.V0 == 0) {
                c.V0 &= 32768;
            } else {
                c.V0 &= 32768;
                if (c.V0 == 0) {
                    c.V0 = 2148335616;
                } else {
                    c.V0 = 2148335616;
                    c.A1 = unchecked(c.V0 - 6916);
                    goto draw_symbol;
                }
                c.V0 = 2148335616;
                c.A1 = unchecked(c.V0 - 6928);
            draw_symbol:
                c.A3 = a.ReadU16(unchecked(c.S1));
                c.V0 = a.ReadU32(unchecked(c.GP + 1552));
                a.WriteU32( unchecked(c.SP + 16), 0);
                a.WriteU32( unchecked(c.SP + 20), 0);
                c.V0 = unchecked((uint)(short)a.ReadU16(unchecked(c.V0 + 84)));
                a.WriteU32( unchecked(c.SP + 24), c.V0);
                c.V1 = a.ReadU16(unchecked(c.S5 + 72));
                c.V0 = a.ReadU16(unchecked(c.S2 + 104));
                product = unchecked((int)c.V1 * (long)(int)c.V0);
                c.LO = unchecked((uint)product);
                c.HI = unchecked((uint)(product >> 32));
                c.A0 = 0;
                c.A2 = a.ReadU32(unchecked(c.GP + 1504));
                c.A3 &= 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                a.WriteU32( unchecked(c.SP + 28), c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                a.WriteU32( unchecked(c.S0), c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = a.ReadU32(unchecked(c.S0));
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = a.ReadU32(unchecked(c.GP + 1552));
                c.V0 = a.ReadU16(unchecked(c.V1 + 120));
                c.S0 = unchecked(c.S0 + 4);
                c.V0 = unchecked(c.V0 + 1);
                a.WriteU16( unchecked(c.V1 + 120), unchecked((ushort)(c.V0)));
            }
            c.S2 = unchecked(c.S2 - 2);
            c.S3 = unchecked(c.S3 - 1);
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = unchecked(c.S1 - 2);
        }
        c.S1 = unchecked(c.S1 - 2);
        // Record pass: each of the SP+184 records, the all-ones one included, is visited, but only
        // those with flag bit 0 are positioned and given entries. S4 walks the +44 area 28 bytes
        // at a time. SP+228 holds half the width limit, FP is 1, and S7 is the constant word
        // stored in every entry.
        c.T3 = a.ReadU16(unchecked(c.SP + 184));
        c.V1 = a.ReadU32(unchecked(c.GP + 1552));
        c.T2 = a.ReadU32(unchecked(c.SP + 84));
        c.V0 = c.T3 << 16;
        c.S3 = unchecked((uint)((int)c.V0 >> 16));
        a.WriteU32( unchecked(c.SP + 76), c.T2);
        c.S4 = a.ReadU32(unchecked(c.V1 + 44));
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = a.ReadU16(unchecked(c.SP + 192));
            c.V0 = c.T3 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 17));
            a.WriteU32( unchecked(c.SP + 228), c.V0);
            c.FP = 1;
            c.S7 = 3774873600;
            c.S7 |= 512;
            while (true) {
                Poll(c, m);
                c.S1 = a.ReadU32(unchecked(c.SP + 76));
                c.V0 = a.ReadU16(unchecked(c.S1 + 2));
                c.V0 &= 1;
                // The record's +12 gets the address of its two entries. +6 gets S5+74 minus half
                // of byte +3 of the item at +16. Flag value 2 centres x on half the width limit,
                // and flag value 4 aligns the item's end to the limit; both use the item's byte
                // +2.
                if (c.V0 != 0) {
                    c.V0 = a.ReadU32(unchecked(c.S1 + 16));
                    c.V1 = a.ReadU16(unchecked(c.S5 + 74));
                    c.A0 = a.ReadU16(unchecked(c.S1 + 2));
                    c.V0 = a.ReadU8(unchecked(c.V0 + 3));
                    a.WriteU32( unchecked(c.S1 + 12), c.S4);
                    c.V0 >>= 1;
                    c.V1 = unchecked(c.V1 - c.V0);
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) {
                        a.WriteU16( unchecked(c.S1 + 6), unchecked((ushort)(c.V1)));
                    } else {
                        a.WriteU16( unchecked(c.S1 + 6), unchecked((ushort)(c.V1)));
                        c.V0 = a.ReadU32(unchecked(c.S1 + 16));
                        c.V0 = a.ReadU8(unchecked(c.V0 + 2));
                        c.T2 = a.ReadU32(unchecked(c.SP + 228));
                        c.V0 >>= 1;
                        c.V0 = unchecked(c.T2 - c.V0);
                        goto add_x;
                    }
                    c.V0 = c.A0 & 4;
                    if (c.V0 == 0) {
                        goto center_x;
                    }
                    c.V0 = a.ReadU32(unchecked(c.S1 + 16));
                    c.T3 = a.ReadU16(unchecked(c.SP + 192));
                    c.V0 = a.ReadU8(unchecked(c.V0 + 2));
                    c.V0 = unchecked(c.T3 - c.V0);
                add_x:
                    c.V0 = unchecked(c.S6 + c.V0);
                    a.WriteU16( unchecked(c.S1 + 4), unchecked((ushort)(c.V0)));
                    goto setup_prims;
                // Otherwise x already holds the row position set above, and it gains half of (byte
                // +2 mod 10). The multiply-high by 3435973837, shifted right by 3, gives b/10.
                // Example: 27 gives 2, remainder 7, so x gains 3.
                center_x:
                    c.V0 = a.ReadU32(unchecked(c.S1 + 16));
                    c.V1 = a.ReadU8(unchecked(c.V0 + 2));
                    c.V0 = 3435921408;
                    c.V0 |= 52429;
                    wideProduct = (ulong)c.V1 * (ulong)c.V0;
                    c.LO = unchecked((uint)wideProduct);
                    c.HI = unchecked((uint)(wideProduct >> 32));
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V0 <<= 1;
                    c.V1 = unchecked(c.V1 - c.V0);
                    c.V1 &= 255;
                    c.V0 = a.ReadU16(unchecked(c.S1 + 4));
                    c.V1 >>= 1;
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V1 = unchecked(c.S6 + c.V1);
                    a.WriteU16( unchecked(c.S1 + 4), unchecked((ushort)(c.V1)));
                // Fills two 28-byte entries per record: +3 = 1, +4 = the S7 constant, +11 = 4 and
                // +15 = 100. It then calls func_800A4CBC with the entry and entry+8, sets bit 1 of
                // +15 and copies x into +16. func_80062178 then gets the record and its item
                // pointer.
                setup_prims:
                    c.S2 = 0;
                    c.S0 = unchecked(c.S4 + 16);
                    while (true) {
                        Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = unchecked(c.S4 + 8);
                        c.V0 = 4;
                        a.WriteU8( unchecked(c.S0 - 5), unchecked((byte)(c.V0)));
                        c.V0 = 100;
                        a.WriteU8( unchecked(c.S0 - 13), unchecked((byte)(c.FP)));
                        a.WriteU32( unchecked(c.S0 - 12), c.S7);
                        a.WriteU8( unchecked(c.S0 - 1), unchecked((byte)(c.V0)));
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = a.ReadU8(unchecked(c.S0 - 1));
                        c.S4 = unchecked(c.S4 + 28);
                        c.V0 |= 2;
                        a.WriteU8( unchecked(c.S0 - 1), unchecked((byte)(c.V0)));
                        c.V0 = unchecked(c.S2 + 1);
                        c.S2 = c.V0;
                        c.V0 <<= 16;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.V1 = a.ReadU16(unchecked(c.S1 + 4));
                        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                        a.WriteU16( unchecked(c.S0), unchecked((ushort)(c.V1)));
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = unchecked(c.S0 + 28);
                    }
                    c.S0 = unchecked(c.S0 + 28);
                    c.A1 = a.ReadU32(unchecked(c.S1 + 16));
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                c.V0 = a.ReadU32(unchecked(c.SP + 76));
                c.S3 = unchecked(c.S3 - 1);
                c.V0 = unchecked(c.V0 + 24);
                if ((int)c.S3 <= 0) {
                    break;
                }
                a.WriteU32( unchecked(c.SP + 76), c.V0);
            }
            a.WriteU32( unchecked(c.SP + 76), c.V0);
        }
        // func_800234C4 is called with +32, the record base and 24 per record, the exact size of
        // the block's record area. func_80062040 runs next, then func_80060DB8 with +80 and the
        // buffer at SP+40.
        c.V0 = a.ReadU32(unchecked(c.GP + 1552));
        c.A1 = a.ReadU32(unchecked(c.SP + 84));
        c.T3 = a.ReadU16(unchecked(c.SP + 184));
        c.A0 = a.ReadU32(unchecked(c.V0 + 32));
        c.V0 = c.T3 << 16;
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        c.A2 = c.V0 << 1;
        c.A2 = unchecked(c.A2 + c.V0);
        c.A2 <<= 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        c.S0 = unchecked(c.SP + 40);
        c.A0 = a.ReadU32(unchecked(c.GP + 1552));
        c.A1 = c.S0;
        c.A0 = unchecked(c.A0 + 80);
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        // The word at +128, which holds the three bytes set above and the byte after them, is
        // stored in the global 2148401152−23488. func_80025BD8 then gets SP+40, 4 and
        // 2148401152−23496. Its result goes to +60, and its halfword +26 minus the y at +82 goes
        // to +88.
        c.V1 = 2148401152;
        c.V0 = a.ReadU32(unchecked(c.GP + 1552));
        c.A2 = unchecked(c.V1 - 23488);
        c.V0 = a.ReadU32(unchecked(c.V0 + 128));
        c.A2 = unchecked(c.A2 - 8);
        a.WriteU32( unchecked(c.V1 - 23488), c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = a.ReadU32(unchecked(c.GP + 1552));
        a.WriteU32( unchecked(c.A0 + 60), c.V0);
        c.V0 = a.ReadU16(unchecked(c.V0 + 26));
        c.V1 = a.ReadU16(unchecked(c.A0 + 82));
        c.V0 = unchecked(c.V0 - c.V1);
        a.WriteU16( unchecked(c.A0 + 88), unchecked((ushort)(c.V0)));
        // With a source record (S5+8 nonzero), func_80062798 and func_80062A98 are called with the
        // block in A0; otherwise +56 is cleared. Only after every read of the work block is S5
        // passed to func_800A42B4.
        c.V0 = a.ReadU32(unchecked(c.S5 + 8));
        if (c.V0 == 0) {
            a.WriteU32( unchecked(c.A0 + 56), 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // Reloads RA, FP and S0–S7 from the frame and releases the 272 bytes, so the caller sees
        // its saved registers unchanged.
        c.RA = a.ReadU32(unchecked(c.SP + 268));
        c.FP = a.ReadU32(unchecked(c.SP + 264));
        c.S7 = a.ReadU32(unchecked(c.SP + 260));
        c.S6 = a.ReadU32(unchecked(c.SP + 256));
        c.S5 = a.ReadU32(unchecked(c.SP + 252));
        c.S4 = a.ReadU32(unchecked(c.SP + 248));
        c.S3 = a.ReadU32(unchecked(c.SP + 244));
        c.S2 = a.ReadU32(unchecked(c.SP + 240));
        c.S1 = a.ReadU32(unchecked(c.SP + 236));
        c.S0 = a.ReadU32(unchecked(c.SP + 232));
        c.SP = unchecked(c.SP + 272);
    }
}
