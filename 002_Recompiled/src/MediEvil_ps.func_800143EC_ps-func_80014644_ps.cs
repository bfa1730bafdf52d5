/*
 * Three entry points carry out successive steps of one update on a register context c and memory
 * m, passing arguments and pointers in registers instead of parameters. func_800143EC_ps checks a
 * state word at S1+4. When that word is 1 and S5+16 is zero, it calls several game routines, sets
 * S5+12 to 2, clears S1+4 and then transfers control through the dispatcher with A0..A3 loaded.
 * func_80014468_ps uses registers it receives, marks matching entries in two circular lists and
 * one flat table, then runs a shared tail; func_800145B0_ps and func_80014644_ps enter that tail
 * with V0 already loaded, and func_80014644_ps first fills a small fixed record. The tail
 * recomputes a three-word block at S1+80..88 when S1+106 is positive, and while S5+12 is 2 it
 * counts qualifying calls at S1+18, making a dispatched call on the 121st in a row. The three
 * later methods each pop an 80-byte frame they never pushed, restoring RA and S0..S5 from it.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

using MediEvil;


namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Branches on the word at S1+4. Any value other than 1 loads V0 and leaves through the
    /// dispatcher at once, with S1+4 unchanged. A value of 1 with a nonzero word at S5+16 passes on
    /// to func_80014684 instead. Only 1 with a zero word runs the setup below, which resets S1+4 to
    /// 0 so that a later call takes the first branch again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_800143EC_ps(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException for any other IMemory, so every method here
        // requires a PSMemory.
        PSMemory mem = (PSMemory)m;

        c.V0 = mem.ReadU32(c.S1 + 4);
        c.A1 = 1;
        if (c.V0 != c.A1) 
        { 
            c.V0 = 528482304;
            Dispatcher.Call(c, m, 2147567172u);
            return;
        } 
        // This value is replaced by the next read at once; only the dispatched branch above leaves
        // it in V0.
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.S5 + 16);
        if (c.V0 != 0) { 
            c.A0 = 2147614720;
            func_80014684(c, m);
            return;
        } 
        c.A0 = 2147614720;
        c.A0 -= 21608;
        c.A1 = 0;
        // Each RA write before a direct call stores the address execution resumes at, which the
        // callee may use or save.
        c.RA = 2147566616;
        MediEvil_game.func_80064148(c, m);
        c.A0 = 43424;
        c.A1 = 49152;
        c.A2 = 0;
        // S0 keeps this base past the dispatch: the pointer at S0+164 is read here and read again
        // in func_80014468_ps, which uses S0 without setting it.
        c.S0 = 528482304;
        c.A3 = mem.ReadU32(c.S0 + 164);
        c.V0 = 2;
        // S5+12 = 2 is the state the shared tail tests before counting. Clearing S1+4 in the same
        // step means this setup runs only once each time S1+4 becomes 1.
        mem.WriteU32(c.S5 + 12, c.V0);
        mem.WriteU32(c.S1 + 4, (uint)0);
        c.V0 = mem.ReadU32(c.A3 + 80);
        // 4294967293 is all ones except bit 1, so the AND clears only that bit of the word at
        // A3+80; for example, 0x0F becomes 0x0D.
        c.V1 = 4294967293u;
        c.V0 &= c.V1;
        mem.WriteU32(c.A3 + 80, c.V0);
        c.RA = 2147566668;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 13;
        c.A1 = 1;
        c.RA = 2147566680;
        MediEvil_game.func_80046D74(c, m);
        // A0=134 and A1..A3=0 are left in the context for whatever the dispatcher runs next.
        c.A0 = 134;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        Dispatcher.Call(c, m, 2147566696u);
        return;
    }

    /// <summary>
    /// Continues a step whose registers were loaded beforehand. The first func_80066E28 call uses
    /// A0..A3 exactly as they arrive, and S0 must still hold the base whose +164 word points at the
    /// object used for the second call. It then flags entries in two lists and one table and falls
    /// into the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_80014468_ps(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // The stack word at SP+16 is zeroed before each func_80066E28 call, including the second,
        // so the second call does not depend on what the first left there.
        mem.WriteU32(c.SP + 16, (uint)0);
        c.RA = 2147566704;
        MediEvil_game.func_80066E28(c, m);
        c.A0 = 133;
        c.A1 = 0;
        c.A3 = c.A1;
        c.A2 = mem.ReadU32(c.S0 + 164);
        c.V0 = 720;
        mem.WriteU16(c.S1 + 16, (ushort)c.V0);
        mem.WriteU32(c.SP + 16, (uint)0);
        c.A2 = c.A2 + 36;
        c.RA = 2147566740;
        MediEvil_game.func_80066E28(c, m);
        // The list head sits at a fixed address and its +4 word is the first node. A head whose +4
        // points back to itself is an empty list, which is why this test guards the do-while.
        c.V0 = 2148466688;
        c.V0 -= 6012;
        c.S0 = mem.ReadU32(c.V0 + 4);
        if (c.S0 != c.V0) 
        { 
            // The head and the two type codes are kept in S registers because they are compared
            // again after func_80042A34 returns; the restore of S0..S5 at the end shows these
            // registers are preserved across calls.
            c.S4 = 14;
            c.S3 = 53;
            c.S2 = c.V0;
            do {
                Interrupts.Poll(c, m);
                // Each node points at +12 to a descriptor whose halfword at +4 is a type and whose
                // byte at +6 is a subtype. A node qualifies when its type is 14, or when its type
                // is 53 and its subtype is 16, 8 or 9. For example, type 53 with subtype 8
                // qualifies, while type 53 with subtype 7 is skipped.
                c.V1 = mem.ReadU32(c.S0 + 12);
                c.V0 = mem.ReadU16(c.V1 + 4);
                if (c.V0 == c.S4) 
                { 
                    // Type 14 qualifies with no subtype check; A0 is set to the node on every path
                    // so that the call below receives it.
                    c.A0 = c.S0;
                } 
                else 
                { 
                    c.A0 = c.S0;
                    if (c.V0 != c.S3) 
                    { 
                        c.V0 = 16;
                        goto L0;
                    } 
                    c.V0 = 16;
                    c.V1 = mem.ReadU8(c.V1 + 6);
                    if (c.V1 == c.V0) 
                    {
                        c.V0 = 8;
                    }
                    else 
                    { 
                        c.V0 = 8;
                        if (c.V1 == c.V0) 
                        { 
                            c.V0 = 9;
                        }
                        else 
                        { 
                            c.V0 = 9;
                            if (c.V1 != c.V0) 
                            { 
                                goto L0;
                            }    
                        }    
                    }
                }
                // A qualifying node gets bit 15 (32768) set in its word at +76 and is passed to
                // func_80042A34 with A1 = 4294967294, which is -2 as a signed word.
                c.V0 = mem.ReadU32(c.S0 + 76);
                c.A1 = 4294967294u;
                c.V0 |= 32768;
                mem.WriteU32(c.S0 + 76, c.V0);
                c.RA = 2147566860;
                MediEvil_game.func_80042A34(c, m);
                L0: ;
                // The next link is read only after the call returns, from S0, which must come back
                // unchanged; the loop stops on arriving back at the head held in S2.
                c.S0 = mem.ReadU32(c.S0 + 4);
            } while (c.S0 != c.S2);
        } 
        // The second list has its own head and uses the same filter and bit-15 mark, but each
        // qualifying node is passed to func_8004847C with A1 = 3.
        c.V0 = 2148466688;
        c.V0 -= 6164;
        c.S0 = mem.ReadU32(c.V0 + 4);
        if (c.S0 != c.V0) 
        { 
            c.S4 = 14;
            c.S3 = 53;
            c.S2 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.S0 + 12);
                c.V0 = mem.ReadU16(c.V1 + 4);
                if (c.V0 == c.S4) 
                { 
                    c.A0 = c.S0;
                } 
                else 
                { 
                    c.A0 = c.S0;
                    if (c.V0 != c.S3) 
                    { 
                        c.V0 = 16;
                        goto L1;
                    } 
                    c.V0 = 16;
                    c.V1 = mem.ReadU8(c.V1 + 6);
                    if (c.V1 == c.V0) 
                    {
                        c.V0 = 8;
                    }
                    else 
                    { 
                        c.V0 = 8;
                        if (c.V1 == c.V0) 
                        { 
                            c.V0 = 9;
                        }
                        else 
                        { 
                            c.V0 = 9;
                            if (c.V1 != c.V0) 
                            { 
                                goto L1;
                            }    
                        }    
                    }
                }
                c.V0 = mem.ReadU32(c.S0 + 76);
                c.A1 = 3;
                c.V0 |= 32768;
                mem.WriteU32(c.S0 + 76, c.V0);
                c.RA = 2147566996;
                MediEvil_game.func_8004847C(c, m);
                L1: ;
                c.S0 = mem.ReadU32(c.S0 + 4);
            } while (c.S0 != c.S2);
        } 
        // The word at this fixed address points at an object whose +84 word leads to a table
        // header holding a halfword count at +8 and an entry-array pointer at +12.
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 4484);
        c.V0 = mem.ReadU32(c.V0 + 84);
        c.A0 = mem.ReadU16(c.V0 + 8);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V1 = c.A0;
        // A zero count skips the loop. Otherwise A0 counts down from count-1, and the loop breaks
        // after the entry at which A0 is 0, so exactly count entries are visited. For example,
        // count 3 gives A0 values 2, 1 and 0 for entries 0, 1 and 2. Both paths leave A0 at
        // 0xFFFFFFFF.
        if (c.V1 == 0) 
        { 
            c.A0 -= 1;
        } 
        else 
        { 
            c.A0 -= 1;
            c.T1 = 14;
            c.T0 = 53;
            c.A3 = 16;
            c.A2 = 8;
            c.A1 = 9;
            // V1 walks the flag word at +40 of each 64-byte entry, so the type halfword is read at
            // V1-36 (entry+4) and the subtype byte at V1-34 (entry+6).
            c.V1 = c.V0 + 40;
            while(true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 - 36);
                // This uses the list filter again: type 14 always qualifies, and type 53 only with
                // subtype 16, 8 or 9. A match sets bit 0 of the entry's +40 word; other entries
                // are left untouched.
                if (c.V0 != c.T1) 
                { 
                    if (c.V0 != c.T0) 
                    { 
                        goto L2;
                    } 
                    c.V0 = mem.ReadU8(c.V1 - 34);
                    if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) 
                    { 
                        goto L2;
                    }    
                }
                c.V0 = mem.ReadU32(c.V1);
                c.V0 |= 1;
                mem.WriteU32(c.V1, c.V0);
                L2: ;
                c.V1 += 64;
                c.V0 = c.A0;
                if (c.V0 == 0) 
                    break;
                c.A0 -= 1;
            }
            c.A0 = c.A0 - 1;
        } 
        // The halfword at S1+106 is sign-extended, so values 0x8000..0xFFFF read as negative and,
        // like 0, skip the recomputation. For example, 0xFFFF gives -1 and jumps straight to L3.
        // A1 is set to SP+24 on both paths.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 106);
        if ((int)c.V0 <= 0) 
        { 
            c.A1 = c.SP + 24;
            goto L3;
        } 
        c.A1 = c.SP + 24;
        // Builds a three-halfword input at SP+24 holding 0, 0 and half the unsigned halfword at
        // S1+30; for example, 200 gives 100.
        mem.WriteU16(c.SP + 24, (ushort)0);
        mem.WriteU16(c.SP + 26, (ushort)0);
        c.V0 = mem.ReadU16(c.S1 + 30);
        c.V0 = c.V0 >> 1;
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        // func_800A4880 gets the pointer at S1+44 in A0, the input in A1 and S1+80 in A2. The code
        // then reads S1+80..88 back and adds that object's words at +20, +24 and +28, one to each
        // component.
        c.A0 = mem.ReadU32(c.S1 + 44);
        c.A2 = c.S1 + 80;
        c.RA = 2147567288;
        MediEvil_game.func_800A4880(c, m);
        c.V1 = mem.ReadU32(c.S1 + 44);
        c.V0 = mem.ReadU32(c.S1 + 80);
        c.V1 = mem.ReadU32(c.V1 + 20);
        c.V0 += c.V1;
        c.V1 = mem.ReadU32(c.S1 + 44);
        // The second func_800A4880 call uses S1+52 as input and the stack triple at SP+32..40 as
        // output, which also gets the +20/+24/+28 words added. S0 holds SP+32 so the triple can be
        // passed on afterwards.
        c.A1 = c.S1 + 52;
        mem.WriteU32(c.S1 + 80, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 84);
        c.V1 = mem.ReadU32(c.V1 + 24);
        c.S0 = c.SP + 32;
        c.V0 += c.V1;
        c.V1 = mem.ReadU32(c.S1 + 44);
        c.A2 = c.S0;
        mem.WriteU32(c.S1 + 84, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 88);
        c.V1 = mem.ReadU32(c.V1 + 28);
        c.A0 = mem.ReadU32(c.S1 + 44);
        c.V0 += c.V1;
        mem.WriteU32(c.S1 + 88, c.V0);
        c.RA = 2147567372;
        MediEvil_game.func_800A4880(c, m);
        c.A0 = c.S1 + 60;
        c.V1 = mem.ReadU32(c.S1 + 44);
        c.V0 = mem.ReadU32(c.SP + 32);
        c.V1 = mem.ReadU32(c.V1 + 20);
        c.A1 = c.S0;
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 32, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 44);
        c.V0 = mem.ReadU32(c.SP + 36);
        c.V1 = mem.ReadU32(c.V1 + 24);
        c.A2 = 2148401152;
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 36, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 44);
        c.V0 = mem.ReadU32(c.SP + 40);
        c.V1 = mem.ReadU32(c.V1 + 28);
        c.A2 = c.A2 - 30900;
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 40, c.V0);
        c.RA = 2147567452;
        // func_800A0C3C receives S1+60, the SP+32 triple and a fixed address. The triple is then
        // copied over S1+80..88, replacing the first result stored there.
        MediEvil_game.func_800A0C3C(c, m);
        c.V0 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.S1 + 80, c.V0);
        c.V0 = mem.ReadU32(c.SP + 36);
        mem.WriteU32(c.S1 + 84, c.V0);
        c.V0 = mem.ReadU32(c.SP + 40);
        mem.WriteU32(c.S1 + 88, c.V0);
        L3: ;
        c.A0 = c.S1 + 92;
        c.RA = 2147567496;
        MediEvil_game.func_8008C830(c, m);
        // Counting runs only while S5+12 is 2, the value func_800143EC_ps stores; in any other
        // state the counter at S1+18 is reset.
        c.V1 = mem.ReadU32(c.S5 + 12);
        c.V0 = 2;
        if (c.V1 != c.V0) 
        { 
            // S0 is reloaded with the base on both branches because the list loops and the stack
            // triple reused it; the counting branch reads its +164 word.
            c.S0 = 528482304;
        } 
        else 
        { 
            c.S0 = 528482304;
            // With P as the pointer at S0+164, func_80048DB8 gets A0=4, A1=(word at P+140)+40,
            // A2=P+16 and A3=P+36. A zero return in V0 resets the counter.
            c.A3 = mem.ReadU32(c.S0 + 164);
            c.A0 = 4;
            c.A2 = c.A3 + 16;
            c.A1 = mem.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147567540;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) 
            { 
                c.V0 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 140);
                c.V1 = mem.ReadU32(c.V0 + 72);
                // 2228224 | 21776 is 2250000. The test is unsigned: it passes only when the word
                // reached through P+140, then +72, then +4 is above 2250000. For example, 2250001
                // passes and 2250000 resets the counter.
                c.V0 = 2228224;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.V0 |= 21776;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) 
                { 
                    // S1+18 counts consecutive calls that pass every check. The new value is
                    // sign-extended from 16 bits and compared with 121: values 1..120 just return,
                    // while reaching 121 writes 0 back and makes a dispatched call. The call
                    // therefore fires once every 121 qualifying calls in a row.
                    c.V0 = mem.ReadU16(c.S1 + 18);
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.S1 + 18, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)( (int) c.V0 >> 16);
                    c.V0 = (uint)( (int) c.V0 < 121 ? 1 : 0);
                    if (c.V0 != 0) 
                    { 
                        goto L4;
                    } 
                    mem.WriteU16(c.S1 + 18, (ushort)0u);
                    c.RA = 2147567636;
                    Dispatcher.Call(c, m, 2147567684u);
                    goto L4;
                }
            }
        } 
        // Any failed check lands here and restarts the count from 0.
        mem.WriteU16(c.S1 + 18, (ushort)0u);
        L4: ;
        // Restores RA and S0..S5 from SP+48..72 and drops the 80-byte frame. Nothing in this
        // method stored them, so the frame must already be in place when it runs.
        c.RA = mem.ReadU32(c.SP + 72);
        c.S5 = mem.ReadU32(c.SP + 68);
        c.S4 = mem.ReadU32(c.SP + 64);
        c.S3 = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Runs the table-flagging loop and the shared tail without the list passes. It must be entered
    /// with V0 pointing at an object whose +84 word leads to the table header, and with S1, S5 and
    /// the 80-byte frame set up as they are in func_80014468_ps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_800145B0_ps(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.V0 = mem.ReadU32(c.V0 + 84);
        c.A0 = mem.ReadU16(c.V0 + 8);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V1 = c.A0;
        // Count 0 skips the loop; a count of n visits n entries spaced 64 bytes apart.
        if (c.V1 == 0) 
        { 
            c.A0 -= 1;
        } 
        else 
        { 
            c.A0 -= 1;
            c.T1 = 14;
            c.T0 = 53;
            c.A3 = 16;
            c.A2 = 8;
            c.A1 = 9;
            c.V1 = c.V0 + 40;
            while(true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 - 36);
                if (c.V0 != c.T1) 
                { 
                    if (c.V0 != c.T0) 
                    { 
                        goto L0;
                    } 
                    c.V0 = mem.ReadU8(c.V1 - 34);
                    if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) 
                    { 
                        goto L0;
                    }    
                }
                c.V0 = mem.ReadU32(c.V1);
                c.V0 |= 1;
                mem.WriteU32(c.V1, c.V0);
                L0: ;
                c.V1 += 64;
                c.V0 = c.A0;
                if (c.V0 == 0) 
                    break;
                c.A0 -= 1;
            }
            c.A0 = c.A0 - 1;
        } 
        // A non-positive signed halfword at S1+106 leaves S1+80..88 as they were.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 106);
        if ((int)c.V0 <= 0) 
        { 
            c.A1 = c.SP + 24;
        } 
        else 
        { 
            c.A1 = c.SP + 24;
            mem.WriteU16(c.SP + 24, (ushort)0);
            mem.WriteU16(c.SP + 26, (ushort)0);
            c.V0 = mem.ReadU16(c.S1 + 30);
            c.V0 = c.V0 >> 1;
            mem.WriteU16(c.SP + 28, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.S1 + 44);
            c.A2 = c.S1 + 80;
            c.RA = 2147567288;
            MediEvil_game.func_800A4880(c, m);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.S1 + 80);
            c.V1 = mem.ReadU32(c.V1 + 20);
            c.V0 += c.V1;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.A1 = c.S1 + 52;
            mem.WriteU32(c.S1 + 80, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 84);
            c.V1 = mem.ReadU32(c.V1 + 24);
            c.S0 = c.SP + 32;
            c.V0 += c.V1;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.A2 = c.S0;
            mem.WriteU32(c.S1 + 84, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 88);
            c.V1 = mem.ReadU32(c.V1 + 28);
            c.A0 = mem.ReadU32(c.S1 + 44);
            c.V0 += c.V1;
            mem.WriteU32(c.S1 + 88, c.V0);
            c.RA = 2147567372;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 60;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 32);
            c.V1 = mem.ReadU32(c.V1 + 20);
            c.A1 = c.S0;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 32, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 36);
            c.V1 = mem.ReadU32(c.V1 + 24);
            c.A2 = 2148401152;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 36, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 40);
            c.V1 = mem.ReadU32(c.V1 + 28);
            c.A2 = c.A2 - 30900;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 40, c.V0);
            c.RA = 2147567452;
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = mem.ReadU32(c.SP + 32);
            mem.WriteU32(c.S1 + 80, c.V0);
            c.V0 = mem.ReadU32(c.SP + 36);
            mem.WriteU32(c.S1 + 84, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40);
            mem.WriteU32(c.S1 + 88, c.V0);
        } 
        c.A0 = c.S1 + 92;
        c.RA = 2147567496;
        MediEvil_game.func_8008C830(c, m);
        // This is the S5+12 == 2 gate again, guarding the same 121-call counter at S1+18.
        c.V1 = mem.ReadU32(c.S5 + 12);
        c.V0 = 2;
        if (c.V1 != c.V0) 
        { 
            c.S0 = 528482304;
        } 
        else 
        { 
            c.S0 = 528482304;
            c.A3 = mem.ReadU32(c.S0 + 164);
            c.A0 = 4;
            c.A2 = c.A3 + 16;
            c.A1 = mem.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147567540;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) 
            { 
                c.V0 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 140);
                c.V1 = mem.ReadU32(c.V0 + 72);
                c.V0 = 2228224;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.V0 |= 21776;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) 
                { 
                    c.V0 = mem.ReadU16(c.S1 + 18);
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.S1 + 18, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)( (int) c.V0 >> 16);
                    c.V0 = (uint)( (int) c.V0 < 121 ? 1 : 0);
                    if (c.V0 != 0) 
                    { 
                        goto L1;
                    } 
                    mem.WriteU16(c.S1 + 18, (ushort)0);
                    c.RA = 2147567636;
                    Dispatcher.Call(c, m, 2147567684u);
                    goto L1;
                }
            }
        } 
        mem.WriteU16(c.S1 + 18, (ushort)0);
        L1: ;
        // Pops a frame this method never pushed; the saved words must already be at SP+48..72.
        c.RA = mem.ReadU32(c.SP + 72);
        c.S5 = mem.ReadU32(c.SP + 68);
        c.S4 = mem.ReadU32(c.SP + 64);
        c.S3 = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Entered with V0 holding a base whose +164 word points at an object O. Unless the signed byte
    /// at O+92 is 11, it fills a record at a fixed address: A1 at +0, the sign-extended halfword at
    /// O+90 at +4, the +36 word of the object that O+8 points to at +16, and 3751 at +20. It then
    /// runs the shared tail without the table pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_80014644_ps(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        c.A0 = mem.ReadU32(c.V0 + 164);
        // The byte is sign-extended before comparison, so only a byte of exactly 11 skips the
        // record.
        c.V1 = (uint)(sbyte) mem.ReadU8(c.A0 + 92);
        c.V0 = 11;
        if (c.V1 == c.V0) 
        { 
            c.V1 = 2148466688;
            goto L0;
        } 
        c.V1 = 2148466688;
        // A1 is stored as received, so the caller must set it. V1 moves to the record start only
        // after this store, so the later offsets +4, +16 and +20 are relative to the record.
        mem.WriteU32(c.V1 + 5900, c.A1);
        // The halfword is sign-extended before being stored as a word; for example, 0xFFFE becomes
        // 0xFFFFFFFE (-2).
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 90);
        c.V1 = c.V1 + 5900;
        mem.WriteU32(c.V1 + 4, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.A0 = mem.ReadU32(c.V0 + 36);
        c.V0 = 3751;
        mem.WriteU16(c.V1 + 20, (ushort)c.V0);
        mem.WriteU32(c.V1 + 16, c.A0);
        L0: ;
        // From here on, the code matches the tail of func_800145B0_ps.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 106);
        if ((int)c.V0 <= 0) 
        { 
            c.A1 = c.SP + 24;
        } 
        else 
        { 
            c.A1 = c.SP + 24;
            mem.WriteU16(c.SP + 24, (ushort)0);
            mem.WriteU16(c.SP + 26, (ushort)0);
            c.V0 = mem.ReadU16(c.S1 + 30);
            c.V0 = c.V0 >> 1;
            mem.WriteU16(c.SP + 28, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.S1 + 44);
            c.A2 = c.S1 + 80;
            c.RA = 2147567288;
            MediEvil_game.func_800A4880(c, m);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.S1 + 80);
            c.V1 = mem.ReadU32(c.V1 + 20);
            c.V0 += c.V1;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.A1 = c.S1 + 52;
            mem.WriteU32(c.S1 + 80, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 84);
            c.V1 = mem.ReadU32(c.V1 + 24);
            c.S0 = c.SP + 32;
            c.V0 += c.V1;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.A2 = c.S0;
            mem.WriteU32(c.S1 + 84, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 88);
            c.V1 = mem.ReadU32(c.V1 + 28);
            c.A0 = mem.ReadU32(c.S1 + 44);
            c.V0 += c.V1;
            mem.WriteU32(c.S1 + 88, c.V0);
            c.RA = 2147567372;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 60;
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 32);
            c.V1 = mem.ReadU32(c.V1 + 20);
            c.A1 = c.S0;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 32, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 36);
            c.V1 = mem.ReadU32(c.V1 + 24);
            c.A2 = 2148401152;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 36, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 44);
            c.V0 = mem.ReadU32(c.SP + 40);
            c.V1 = mem.ReadU32(c.V1 + 28);
            c.A2 = c.A2 - 30900;
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 40, c.V0);
            c.RA = 2147567452;
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = mem.ReadU32(c.SP + 32);
            mem.WriteU32(c.S1 + 80, c.V0);
            c.V0 = mem.ReadU32(c.SP + 36);
            mem.WriteU32(c.S1 + 84, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40);
            mem.WriteU32(c.S1 + 88, c.V0);
        } 
        c.A0 = c.S1 + 92;
        c.RA = 2147567496;
        MediEvil_game.func_8008C830(c, m);
        c.V1 = mem.ReadU32(c.S5 + 12);
        c.V0 = 2;
        if (c.V1 != c.V0) 
        { 
            c.S0 = 528482304;
        } 
        else 
        { 
            c.S0 = 528482304;
            c.A3 = mem.ReadU32(c.S0 + 164);
            c.A0 = 4;
            c.A2 = c.A3 + 16;
            c.A1 = mem.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147567540;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) 
            { 
                c.V0 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 140);
                c.V1 = mem.ReadU32(c.V0 + 72);
                c.V0 = 2228224;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.V0 |= 21776;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) 
                { 
                    c.V0 = mem.ReadU16(c.S1 + 18);
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.S1 + 18, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)( (int) c.V0 >> 16);
                    c.V0 = (uint)( (int) c.V0 < 121 ? 1 : 0);
                    if (c.V0 != 0) 
                    { 
                        goto L1;
                    } 
                    mem.WriteU16(c.S1 + 18, (ushort)0);
                    c.RA = 2147567636;
                    Dispatcher.Call(c, m, 2147567684u);
                    goto L1;
                }
            }
        } 
        // Any failed check resets the counter here, as in the other two tails.
        mem.WriteU16(c.S1 + 18, (ushort)0);
        L1: ;
        // Like the other tails, this restores RA and S0..S5 from a frame it did not create.
        c.RA = mem.ReadU32(c.SP + 72);
        c.S5 = mem.ReadU32(c.SP + 68);
        c.S4 = mem.ReadU32(c.SP + 64);
        c.S3 = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 80;
    }
}
