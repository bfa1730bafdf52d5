/*
 * Runs one pass of a state machine whose state word is at S2 - 4508 and whose pass result is at GP
 * + 1488. First it either looks up the word at S0 + 20 in a table of halfword pairs ended by key
 * 25, where a hit forces state 5 and stores the pair's value, or runs a fixed setup sequence that
 * copies S0 + 20 into S0 + 16. It then repeats a handler picked by state from a jump table until
 * some handler leaves a nonzero result, and runs a second handler picked by state from the next
 * table, which may chain through further tables keyed by the result. Last, the result becomes the
 * new state and func_80059EAC is called. GP + 248 and GP + 252 act as flags shared by these steps
 * and by the callees.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059F00(CpuContext c, IMemory m)
        {
            // The explicit cast throws if the IMemory passed in is not a PSMemory.
            var mem = (PSMemory)m;

            // A nonzero GP + 248 skips the search and goes straight to the setup at
            // bb_skip_search.
            c.V0 = mem.ReadU32(c.GP + 248);
            if(c.V0 == 0)
            {
                c.V0 = mem.ReadU32(c.GP + 252);
                // With GP + 252 set, the flag byte at (word at GP + 1384) + (S0 + 20) + 52 is
                // tested, and bit 0 set also skips the search.
                if(c.V0 != 0)
                {
                    c.V0 = mem.ReadU32(c.GP + 1384);
                    c.V1 = mem.ReadU32(c.S0 + 20);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = mem.ReadU8(c.V0 + 52);
                    c.V0 = c.V0 & 0x1;
                    if(c.V0 != 0) goto bb_skip_search;
                }
                // The first key is read here through S6. A first key of 25 means the table is
                // empty, so control falls to the setup with the index at GP + 1496 left at 0.
                c.V1 = (uint)(short)mem.ReadU16(c.S6 - 30596);
                c.V0 = 25;
                mem.WriteU32(c.GP + 1496, 0);
                if(c.V1 == c.V0)
                {
                    c.V0 = 2148401152;
                }
                else
                {
                    c.V0 = 2148401152;
                    c.A1 = unchecked(c.V0 - 30596);
                    c.A2 = mem.ReadU32(c.S0 + 20);
                    c.A3 = 25;
                    // Entries are four bytes: a sign-extended key compared with S0 + 20, and a
                    // value halfword at +2. For example, a match at index 3 leaves V1 at base +
                    // 12, and bb_found reads base + 14. The loop stops when the next key is 25, so
                    // the sentinel is never compared. A miss ends with GP + 1496 holding the
                    // sentinel's index and falls into the setup.
                    do
                    {
                        // Interrupts are polled on every iteration of each loop here, so pending
                        // interrupt work can run while the code spins.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.GP + 1496);
                        c.V0 = unchecked(c.A0 << 2);
                        c.V1 = unchecked(c.V0 + c.A1);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1);
                        if(c.V0 == c.A2)
                        {
                            c.V0 = unchecked(c.A0 + 1);
                            goto bb_found;
                        }
                        c.V0 = unchecked(c.A0 + 1);
                        c.V1 = c.V0 << 2;
                        c.V1 = unchecked(c.V1 + c.A1);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1);
                        mem.WriteU32(c.GP + 1496, c.V0);
                    } while(c.V1 != c.A3);
                }
            }
    // Reached on a miss, an empty table, the bit-0 skip or a nonzero GP + 248. This path leaves
    // the state word unchanged.
    bb_skip_search:
            c.V0 = mem.ReadU32(c.GP + 252);
            mem.WriteU32(c.GP + 248, 0);
            // The first time GP + 252 is zero, func_8005A6B0 runs and GP + 252 becomes S3. Later
            // calls take the func_800699B0 branch until a handler clears GP + 252 again.
            if(c.V0 == 0)
            {
                c.RA = 0x80059FB4;
                func_8005A6B0(c, m);
                mem.WriteU32(c.GP + 252, c.S3);
            }
            else
            {
                c.RA = 0x80059FC8;
                func_800699B0(c, m);
            }
            c.RA = 0x80059FD0;
            func_8005A5DC(c, m);
            c.RA = 0x80059FD8;
            func_80069A10(c, m);
            // From here on the flag records are indexed by S0 + 16, which now matches S0 + 20.
            c.V0 = mem.ReadU32(c.S0 + 20);
            mem.WriteU32(c.S0 + 16, c.V0);
            c.RA = 0x80059FE4;
            func_8002353C(c, m);
            c.RA = 0x80059FEC;
            func_8009BF28(c, m);
            c.A0 = 1;
            c.A1 = 0;
            c.A2 = 8;
            c.RA = 0x80059FFC;
            func_8004E7B0(c, m);
            goto bb_run;
    // V1 still points at the matched entry, so +2 reads its value. A nonzero value stored at GP +
    // 248 makes the next call skip the search. S5 + 4 is passed later as A0 to the routine at
    // 0x800795E0.
    bb_found:
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 2);
            c.V0 = 5;
            mem.WriteU32(c.S2 - 4508, c.V0);
            mem.WriteU32(c.GP + 248, c.V1);
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            mem.WriteU32(c.S5 + 4, c.V1);
            c.RA = 0x8005A048;
            // The same two calls run at bb_5A4E0, where func_8009B84C gets A0 = 3 instead of 11.
            func_8009BBFC(c, m);
            c.A0 = 11;
            c.RA = 0x8005A050;
            func_8009B84C(c, m);
            c.A0 = 110;
            c.RA = 0x8005A058;
            func_8006DBD8(c, m);
    bb_run:
            mem.WriteU32(c.GP + 1488, 0);
            // S4 is the first of four adjacent jump tables at offsets 23908, 23940, 23972 and
            // 24020 from the same upper address: 8, 8, 12 and then more four-byte entries. S1 + 20
            // is a counter bumped by one handler.
            c.V0 = 2148270080;
            c.S4 = unchecked(c.V0 + 23908);
            c.V0 = 2148466688;
            c.S1 = unchecked(c.V0 - 4532);
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The state is biased by 2 and compared unsigned with 8, so only states 2 through
                // 9 dispatch. State 5 gives index 3 and reads S4 + 12. States 0 and 1 wrap to
                // large values and run nothing, so the loop just polls until GP + 1488 changes.
                c.V0 = mem.ReadU32(c.S2 - 4508);
                c.V1 = unchecked(c.V0 - 2);
                c.V0 = c.V1 < 0x00000008 ? 1u : 0u;
                if(c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.V0 = unchecked(c.V0 + c.S4);
                    c.V0 = mem.ReadU32(c.V0);
                    // Each table word is a handler address. An address not listed is called
                    // through the dispatcher, and this method then returns without storing the
                    // state or calling func_80059EAC.
                    switch(c.V0)
                    {
                        case 0x8005A12C: goto bb_5A12C;
                        case 0x8005A140: goto bb_5A140;
                        case 0x8005A154: goto bb_5A154;
                        case 0x8005A174: goto bb_5A174;
                        case 0x8005A1EC: goto bb_5A1EC;
                        case 0x8005A1FC: goto bb_5A1FC;
                        case 0x8005A24C: goto bb_5A24C;
                        case 0x8005A290: goto bb_5A290;
                        case 0x8005A2CC: goto bb_5A2CC;
                        case 0x8005A2D8: goto bb_5A2D8;
                        case 0x8005A304: goto bb_5A304;
                        case 0x8005A314: goto bb_5A314;
                        case 0x8005A324: goto bb_5A324;
                        case 0x8005A334: goto bb_5A334;
                        case 0x8005A370: goto bb_5A370;
                        case 0x8005A38C: goto bb_5A38C;
                        case 0x8005A4B8: goto bb_5A4B8;
                        case 0x8005A4C8: goto bb_5A4C8;
                        case 0x8005A4D0: goto bb_5A4D0;
                        case 0x8005A4E0: goto bb_5A4E0;
                        case 0x8005A4F8: goto bb_5A4F8;
                        case 0x8005A514: goto bb_5A514;
                        case 0x8005A53C: goto bb_5A53C;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
            // These three handlers take a routine's return value as the result, so a zero return
            // keeps the loop going.
            bb_5A12C:
                    c.RA = 0x8005A134;
                    Dispatcher.Call(c, m, 0x8001203C);
                    mem.WriteU32(c.GP + 1488, c.V0);
                    goto bb_5A24C;
            bb_5A140:
                    c.RA = 0x8005A148;
                    func_8002364C(c, m);
                    mem.WriteU32(c.GP + 1488, c.V0);
                    goto bb_5A24C;
            // S1 + 20 is incremented on every pass through this handler, even when the call
            // returns zero.
            bb_5A154:
                    c.V0 = mem.ReadU32(c.S1 + 20);
                    c.V0 = unchecked(c.V0 + 1);
                    mem.WriteU32(c.S1 + 20, c.V0);
                    c.RA = 0x8005A168;
                    Dispatcher.Call(c, m, 0x800101D8);
                    mem.WriteU32(c.GP + 1488, c.V0);
                    goto bb_5A24C;
            // The first func_800A3D8C call gets A0 = 528482304 | 0x3EC, and its return is stored
            // at 528482304. That stored word is handed back to the second func_800A3D8C call after
            // the routine at 0x800795E0 has run with A0 from S5 + 4.
            bb_5A174:
                    c.A0 = 528482304;
            bb_poll_io:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.A0 | 0x3EC;
                    c.RA = 0x8005A180;
                    func_800A3D8C(c, m);
                    c.A0 = mem.ReadU32(c.S5 + 4);
                    c.At = 528482304;
                    mem.WriteU32(c.At, c.V0);
                    c.RA = 0x8005A194;
                    Dispatcher.Call(c, m, 0x800795E0u);
                    c.A0 = 528482304;
                    c.A0 = mem.ReadU32(c.A0);
                    c.RA = 0x8005A1A4;
                    func_800A3D8C(c, m);
                    // The result follows the state: 6 gives 2, 5 gives 3 and 8 gives 8. Any other
                    // state writes nothing, so the loop runs this handler again.
                    c.V1 = mem.ReadU32(c.S2 - 4508);
                    c.V0 = 6;
                    if(c.V1 == c.V0)
                    {
                        c.V0 = c.V1 < 0x00000007 ? 1u : 0u;
                        goto bb_set_2;
                    }
                    c.V0 = c.V1 < 0x00000007 ? 1u : 0u;
                    if(c.V0 == 0)
                    {
                        c.V0 = 5;
                    }
                    else
                    {
                        c.V0 = 5;
                        if(c.V1 == c.V0)
                        {
                            c.V0 = 3;
                            goto bb_set_v0;
                        }
                        c.V0 = 3;
                        goto bb_5A24C;
                    }
                    c.V0 = 8;
                    if(c.V1 != c.V0) goto bb_5A24C;
                    goto bb_store_v1;
            bb_set_v0:
                    mem.WriteU32(c.GP + 1488, c.V0);
                    goto bb_5A24C;
            // With GP + 248 zero, this state behaves like the handler above. Otherwise it falls
            // into the call at 0x80011298.
            bb_5A1EC:
                    c.V0 = mem.ReadU32(c.GP + 248);
                    if(c.V0 == 0)
                    {
                        c.A0 = 528482304;
                        goto bb_poll_io;
                    }
                    c.A0 = 528482304;
            bb_5A1FC:
                    c.RA = 0x8005A204;
                    Dispatcher.Call(c, m, 0x80011298);
                    mem.WriteU32(c.GP + 1488, c.V0);
                    // A return other than S3 stays as the result. A return equal to S3 is
                    // replaced: state 8 gives 2, and any other state gives 2 when bit 0x1000 of S0
                    // + 8 is set or 6 when it is clear.
                    if(c.V0 != c.S3)
                    {
                        c.V0 = 8;
                        goto bb_5A24C;
                    }
                    c.V0 = 8;
                    c.V1 = mem.ReadU32(c.S2 - 4508);
                    if(c.V1 != c.V0) goto bb_check_flag;
            bb_set_2:
                    c.V0 = 2;
                    mem.WriteU32(c.GP + 1488, c.V0);
                    goto bb_5A24C;
            bb_check_flag:
                    c.V0 = mem.ReadU32(c.S0 + 8);
                    c.V0 = c.V0 & 0x1000;
                    if(c.V0 == 0)
                    {
                        c.V1 = 6;
                    }
                    else
                    {
                        c.V1 = 6;
                        c.V1 = 2;
                    }
            bb_store_v1:
                    mem.WriteU32(c.GP + 1488, c.V1);
                }
        bb_5A24C:
                c.V0 = mem.ReadU32(c.GP + 1488);
            } while(c.V0 == 0);
            // The state, which the loop did not write, now picks a handler from the next table.
            // States outside 2 to 9 go straight to storing the result.
            c.V0 = mem.ReadU32(c.S2 - 4508);
            c.V1 = unchecked(c.V0 - 2);
            c.V0 = c.V1 < 0x00000008 ? 1u : 0u;
            if(c.V0 == 0)
            {
                c.V0 = 2148270080;
                goto bb_5A53C;
            }
            c.V0 = 2148270080;
            c.V0 = unchecked(c.V0 + 23940);
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = mem.ReadU32(c.V1);
            switch(c.V0)
            {
                case 0x8005A290: goto bb_5A290;
                case 0x8005A2CC: goto bb_5A2CC;
                case 0x8005A2D8: goto bb_5A2D8;
                case 0x8005A304: goto bb_5A304;
                case 0x8005A314: goto bb_5A314;
                case 0x8005A324: goto bb_5A324;
                case 0x8005A334: goto bb_5A334;
                case 0x8005A370: goto bb_5A370;
                case 0x8005A38C: goto bb_5A38C;
                case 0x8005A4B8: goto bb_5A4B8;
                case 0x8005A4C8: goto bb_5A4C8;
                case 0x8005A4D0: goto bb_5A4D0;
                case 0x8005A4E0: goto bb_5A4E0;
                case 0x8005A4F8: goto bb_5A4F8;
                case 0x8005A514: goto bb_5A514;
                case 0x8005A53C: goto bb_5A53C;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
    // After the call, the word at GP + 1488 is read rather than a return value. Results 1 through
    // 12 index the third table, and any other result ends the pass as it is.
    bb_5A290:
            c.RA = 0x8005A298;
            Dispatcher.Call(c, m, 0x80011DB8);
            c.V0 = mem.ReadU32(c.GP + 1488);
            c.V1 = unchecked(c.V0 - 1);
            c.V0 = c.V1 < 0x0000000C ? 1u : 0u;
            if(c.V0 == 0)
            {
                c.V0 = 2148270080;
                goto bb_5A53C;
            }
            c.V0 = 2148270080;
            c.V0 = unchecked(c.V0 + 23972);
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = mem.ReadU32(c.V1);
            switch(c.V0)
            {
                case 0x8005A2CC: goto bb_5A2CC;
                case 0x8005A2D8: goto bb_5A2D8;
                case 0x8005A304: goto bb_5A304;
                case 0x8005A314: goto bb_5A314;
                case 0x8005A324: goto bb_5A324;
                case 0x8005A370: goto bb_5A370;
                case 0x8005A38C: goto bb_5A38C;
                case 0x8005A4B8: goto bb_5A4B8;
                case 0x8005A4D0: goto bb_5A4D0;
                case 0x8005A53C: goto bb_5A53C;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
    bb_5A2CC:
            c.V0 = 6;
            mem.WriteU32(c.S0 + 20, c.V0);
            goto bb_5A4D0;
    // Sets bit 0x400 in S0 + 8 and repeats the setup's func_8005A6B0 call and its store of S3 into
    // GP + 252, then gives result 4 with GP + 1492 cleared.
    bb_5A2D8:
            c.V0 = mem.ReadU32(c.S0 + 8);
            c.V0 = c.V0 | 0x400;
            mem.WriteU32(c.S0 + 8, c.V0);
            c.RA = 0x8005A2EC;
            func_8005A6B0(c, m);
            c.V0 = 4;
            mem.WriteU32(c.GP + 252, c.S3);
            mem.WriteU32(c.GP + 1488, c.V0);
            mem.WriteU32(c.GP + 1492, 0);
            goto bb_5A53C;
    bb_5A304:
            c.V0 = 9;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    bb_5A314:
            c.V0 = 6;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    bb_5A324:
            c.V0 = 2;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    // After func_80023A30, the result at GP + 1488 picks a handler: values 3 through 8 index the
    // fourth table, and other values end the pass unchanged.
    bb_5A334:
            c.RA = 0x8005A33C;
            func_80023A30(c, m);
            c.V0 = mem.ReadU32(c.GP + 1488);
            c.V1 = unchecked(c.V0 - 3);
            c.V0 = c.V1 < 0x00000006 ? 1u : 0u;
            if(c.V0 == 0)
            {
                c.V0 = 2148270080;
                goto bb_5A53C;
            }
            c.V0 = 2148270080;
            c.V0 = unchecked(c.V0 + 24020);
            c.V1 = c.V1 << 2;
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = mem.ReadU32(c.V1);
            switch(c.V0)
            {
                case 0x8005A370: goto bb_5A370;
                case 0x8005A38C: goto bb_5A38C;
                case 0x8005A4B8: goto bb_5A4B8;
                case 0x8005A4D0: goto bb_5A4D0;
                case 0x8005A53C: goto bb_5A53C;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
    // Clearing GP + 252 sends the next call's setup back through func_8005A6B0.
    bb_5A370:
            c.RA = 0x8005A378;
            func_80069B8C(c, m);
            c.V0 = 2;
            mem.WriteU32(c.GP + 252, 0);
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    // The record is addressed as base at GP + 1384 plus S0 + 16, with its flag byte at +52. GP +
    // 1492 is cleared before any test.
    bb_5A38C:
            c.V1 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.S0 + 16);
            mem.WriteU32(c.GP + 1492, 0);
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = mem.ReadU8(c.V1 + 52);
            c.V0 = c.V0 & 0x1;
            // With bit 0 clear, GP + 1492 becomes S3, bit 0 is set only if bit 3 was clear, and
            // bit 3 is then cleared. So a flag byte of 0x08 ends as 0x00, and 0x00 ends as 0x01.
            if(c.V0 == 0)
            {
                mem.WriteU32(c.GP + 1492, c.S3);
                c.A0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.A0 & 0x8;
                if(c.V0 != 0)
                {
                    c.V0 = c.A0 | 0x1;
                }
                else
                {
                    c.V0 = c.A0 | 0x1;
                    mem.WriteU8(c.V1 + 52, (byte)c.V0);
                }
                c.V1 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 0xF7;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
            }
            // Record 23 ends the pass with result 8. Every other record sets result 3 first, which
            // later steps may replace with 4.
            c.V1 = mem.ReadU32(c.S0 + 16);
            c.V0 = 23;
            if(c.V1 != c.V0)
            {
                c.A0 = 2148401152;
            }
            else
            {
                c.A0 = 2148401152;
                c.V0 = 8;
                mem.WriteU32(c.GP + 1488, c.V0);
                goto bb_5A53C;
            }
            c.V0 = 3;
            mem.WriteU32(c.GP + 1488, c.V0);
            c.A0 = unchecked(c.A0 - 15008);
            c.RA = 0x8005A41C;
            func_80069B34(c, m);
            // When the word at this fixed address equals S3 and S0 + 16 differs from the word at
            // +1332 of the GP + 1384 base, the current record's low halfword is kept at S0 + 26
            // and S0 + 20 becomes 18. The pass then ends with result 3.
            c.V0 = 2148466688;
            c.V0 = mem.ReadU32(c.V0 - 5756);
            if(c.V0 == c.S3)
            {
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.V1 = mem.ReadU32(c.V0 + 1332);
                c.V0 = mem.ReadU32(c.S0 + 16);
                if(c.V1 == c.V0)
                {
                    c.V0 = 18;
                }
                else
                {
                    c.V0 = 18;
                    c.V1 = mem.ReadU16(c.S0 + 16);
                    mem.WriteU32(c.S0 + 20, c.V0);
                    mem.WriteU16(c.S0 + 26, (ushort)c.V1);
                    goto bb_5A53C;
                }
            }
            // When record 18 is current, S0 + 16 is restored from the halfword at S0 + 26, bit 4
            // of the restored record's flag byte is cleared, and GP + 1492 becomes S3.
            c.V1 = mem.ReadU32(c.S0 + 16);
            c.V0 = 18;
            if(c.V1 == c.V0)
            {
                c.V0 = mem.ReadU16(c.S0 + 26);
                c.V1 = mem.ReadU32(c.GP + 1384);
                c.V1 = unchecked(c.V1 + c.V0);
                mem.WriteU32(c.S0 + 16, c.V0);
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 0xEF;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
                mem.WriteU32(c.GP + 1492, c.S3);
            }
            // func_8005A898 gets the record number in A0. Its return always goes to S0 + 20, and a
            // zero return changes the result from 3 to 4.
            c.A0 = mem.ReadU32(c.S0 + 16);
            c.RA = 0x8005A4A0;
            func_8005A898(c, m);
            if(c.V0 != 0)
            {
                mem.WriteU32(c.S0 + 20, c.V0);
                goto bb_5A53C;
            }
            mem.WriteU32(c.S0 + 20, c.V0);
            c.V0 = 4;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    bb_5A4B8:
            c.V0 = 5;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    // After the call, control falls into the result-3 handler below.
    bb_5A4C8:
            c.RA = 0x8005A4D0;
            Dispatcher.Call(c, m, 0x800128D0);
    bb_5A4D0:
            c.V0 = 3;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto bb_5A53C;
    // GP + 1488 is not written here, so the next state is the result the loop produced.
    bb_5A4E0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x8005A4E8;
            func_8009BBFC(c, m);
            c.A0 = 3;
            c.RA = 0x8005A4F0;
            func_8009B84C(c, m);
            goto bb_5A53C;
    // The first time with GP + 248 zero, it is set to S3 and the pair of calls above runs. Once it
    // is nonzero, the call at 0x80011590 runs, and if GP + 252 equals S3, func_80069B8C runs and
    // both flags are cleared.
    bb_5A4F8:
            c.V0 = mem.ReadU32(c.GP + 248);
            if(c.V0 == 0)
            {
                mem.WriteU32(c.GP + 248, c.S3);
                goto bb_5A4E0;
            }
    bb_5A514:
            c.RA = 0x8005A51C;
            Dispatcher.Call(c, m, 0x80011590);
            c.V0 = mem.ReadU32(c.GP + 252);
            if(c.V0 == c.S3)
            {
                c.RA = 0x8005A534;
                func_80069B8C(c, m);
                mem.WriteU32(c.GP + 252, 0);
                mem.WriteU32(c.GP + 248, 0);
            }
    // The pass result becomes the state for the next call. func_80059EAC runs with RA unchanged,
    // as a tail call.
    bb_5A53C:
            c.V0 = mem.ReadU32(c.GP + 1488);
            mem.WriteU32(c.S2 - 4508, c.V0);
            func_80059EAC(c, m);
        }
    }
}
