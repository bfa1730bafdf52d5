/*
 * Two routines work on one emulated CPU context and memory image. func_800117F4_tl brings up a
 * group of game subsystems through a fixed sequence of calls, creates handles and objects, and
 * stores them in fixed tables and in the record whose pointer lives at 0x800EDC1C.
 * func_80011DB8_tl reads those same slots back and releases them, so it depends on the setup
 * having run first. The shared state is the handle word at 0x80018FA0, the six-word table at
 * 0x80018F70, the record's slots at +448, +764 and +848, and the six pointer fields at +320..+340
 * of the structure pointed to from 0x800EDD94.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_tl
{
    /// <summary>
    /// It closes by reloading RA, FP and S0–S7 from SP+32..SP+68 and popping 72 bytes, so that
    /// frame must already be on the stack when it is entered. S1, S4 and S6 are read before this
    /// method writes them, so their incoming values shape the first loop and several call
    /// arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_tl(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = 135;
        c.A0 = 135;
        // Before each call, RA is loaded with the guest address the emulated jump-and-link would
        // leave, here 0x80011800, so the callee sees the same return address it would on the
        // original CPU.
        c.RA = 2147555328u;
        MediEvil_game.func_800A83E0(c, m);
        c.A0 = 10;
        c.RA = 2147555336u;
        MediEvil_game.func_8005AD88(c, m);
        c.RA = 2147555344u;
        MediEvil_game.func_8005E234(c, m);
        c.A0 = 0;
        c.RA = 2147555352u;
        MediEvil_game.func_8002CF08(c, m);
        c.RA = 2147555360u;
        MediEvil_game.func_800241F4(c, m);
        c.RA = 2147555368u;
        MediEvil_game.func_8007A358(c, m);
        c.RA = 2147555376u;
        MediEvil_game.func_80051030(c, m);
        c.A0 = 32768;
        c.A1 = 10240;
        c.RA = 2147555388u;
        MediEvil_game.func_800A47C0(c, m);
        // An index is read from 0x1F800004, and the word it selects in the table at 0x800EDDF4 is
        // copied to 0x1F800010. For example, index 3 reads from 0x800EDDF4 + 12 = 0x800EDE00.
        c.V1 = 2148466688u;
        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 4u); c.V1 = (uint)((uint)c.V1 + unchecked((uint)((int)(short)-8716)));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)((uint)c.V1 + (uint)c.V0);
        c.V1 = (uint)memory.ReadU32(c.V0);
        c.V0 = 528482304u;
        memory.WriteU32(c.V0 + 16u, c.V1);
        c.RA = 2147555428u;
        MediEvil_game.func_8006D4CC(c, m);
        c.A0 = c.S6;
        c.RA = 2147555436u;
        MediEvil_game.func_800712A8(c, m);
        // Both A0 and A1 become 0x8001893C. The value returned in V0 is stored at 0x80018FA0, then
        // passed as A2 to all six func_800A6758 calls and to func_8009F2F4 in the teardown.
        c.A0 = 2147614720;
        c.A0 = (uint)((uint)c.A0 + unchecked((uint)((int)(short)-30404)));
        c.A1 = c.A0;
        c.A2 = 2;
        c.A3 = c.S6;
        c.RA = 2147555460u;
        MediEvil_game.func_8009EFC4(c, m);
        c.V1 = 2147614720;
        c.S2 = c.V1;
        c.V1 = 2147614720;
        // S0 walks the six-word table at 0x80018F70. This loop fills slots 0 to 2, and the
        // straight-line calls below fill slots 3 to 5.
        c.S0 = (uint)((uint)c.V1 + unchecked((uint)((int)(short)-28816)));
        memory.WriteU32(c.S2 - 28768u, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = 0;
            // A1 is built from the incoming S4 with the same -6928 offset that later gives
            // 0x800CE4F0 from 0x800D0000. The fifth to eighth arguments go on the stack at
            // SP+16..SP+28, following the MIPS convention.
            c.A1 = (uint)((uint)c.S4 + unchecked((uint)((int)(short)-6928)));
            c.A3 = 38;
            c.S6 = (uint)((uint)c.S6 + 1);
            c.S7 = 2;
            // S1 grows by 0x400000 each pass, so the arithmetic shift adds 64 to this stack
            // argument each time. If S1 enters as 0, the three passes pass 0, 64 and 128.
            c.V0 = (uint)((int)c.S1 >> (int)16);
            c.A2 = (uint)memory.ReadU32(c.S2 - 28768u);
            c.S3 = 178;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 62;
            memory.WriteU32(c.SP + 16u, c.S7);
            memory.WriteU32(c.SP + 24u, c.S3);
            memory.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147555536u;
            MediEvil_game.func_800A6758(c, m);
            memory.WriteU32(c.S0, c.V0);
            c.V0 = 4194304;
            c.S1 = (uint)((uint)c.S1 + (uint)c.V0);
            // If S6 enters as 0, it becomes 1, 2 and then 3, so the body runs three times and the
            // loop exits when S6 reaches 3.
            c.V0 = (uint)(((int)c.S6 < 3) ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = (uint)((uint)c.S0 + unchecked((uint)((int)(short)4)));
        }
        c.S0 = (uint)((uint)c.S0 + unchecked((uint)((int)(short)4)));
        c.A0 = 0;
        // S0 is 0x800CE4F0. It is the shared A1 for the three calls that fill slots 3, 4 and 5.
        c.S0 = 2148335616;
        c.S0 = (uint)((uint)c.S0 + unchecked((uint)((int)(short)-6928)));
        c.A1 = c.S0;
        c.A3 = 19;
        c.S2 = 2147614720;
        // S6 is reset to 0 here, and the stream-walking loop below counts it up to 6.
        c.S6 = c.A0;
        c.A2 = (uint)memory.ReadU32(c.S2 - 28768u);
        c.V0 = 193;
        memory.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 13;
        memory.WriteU32(c.SP + 16u, c.S7);
        memory.WriteU32(c.SP + 24u, c.S3);
        memory.WriteU32(c.SP + 28u, c.V0);
        c.RA = 2147555620u;
        MediEvil_game.func_800A6758(c, m);
        c.A0 = 0;
        c.A1 = c.S0;
        c.A3 = 10;
        c.S1 = 2147614720;
        c.S1 = (uint)((uint)c.S1 + unchecked((uint)((int)(short)-28816)));
        c.S5 = 1;
        c.S4 = 98;
        c.A2 = (uint)memory.ReadU32(c.S2 - 28768u);
        c.S3 = 20;
        // Each result is stored only after the next call's arguments are loaded. Slot 3 is S1+12,
        // and slots 4 and 5 follow at +16 and +20 after the next two calls.
        memory.WriteU32(c.S1 + 12u, c.V0);
        memory.WriteU32(c.SP + 16u, c.S7);
        memory.WriteU32(c.SP + 20u, c.S5);
        memory.WriteU32(c.SP + 24u, c.S4);
        memory.WriteU32(c.SP + 28u, c.S3);
        c.RA = 2147555680u;
        MediEvil_game.func_800A6758(c, m);
        c.A0 = 0;
        c.A1 = c.S0;
        c.A2 = (uint)memory.ReadU32(c.S2 - 28768u);
        c.A3 = 10;
        memory.WriteU32(c.S1 + 16u, c.V0);
        c.V0 = 65;
        memory.WriteU32(c.SP + 16u, c.S7);
        memory.WriteU32(c.SP + 20u, c.V0);
        memory.WriteU32(c.SP + 24u, c.S4);
        memory.WriteU32(c.SP + 28u, c.S3);
        c.RA = 2147555724u;
        MediEvil_game.func_800A6758(c, m);
        // A1 points at a word stream at 0x8001812C. T1 = 0xFFFFFFFF marks an empty stream, and T0
        // = 16 is the code the walk reacts to.
        c.V1 = 2147614720;
        c.V1 = (uint)((uint)c.V1 + unchecked((uint)((int)(short)-32468)));
        c.A1 = c.V1;
        c.T1 = 4294967295;
        c.T0 = 16;
        c.V1 = 2148466688;
        c.A0 = 2147614720;
        // The record pointer at 0x800EDC1C is kept in A3. A0 becomes 0x800188D0, a table of word
        // counts indexed by each stream word.
        c.V1 = (uint)memory.ReadU32(c.V1 - 9188u);
        c.A0 = (uint)((uint)c.A0 + unchecked((uint)((int)(short)-30512)));
        memory.WriteU32(c.S1 + 20u, c.V0);
        c.V0 = 2147614720;
        c.A3 = c.V1;
        c.V1 = 2148466688;
        // Six addresses from 0x80018944 upward, 16 bytes apart, go into +320..+340 of the
        // structure pointed to from 0x800EDD94. They are written in the order 320, 324, 328, 336,
        // 332, 340, and the teardown clears the same six fields.
        c.V1 = (uint)memory.ReadU32(c.V1 - 8812u);
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30396)));
        memory.WriteU32(c.V1 + 320u, c.V0);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30380)));
        memory.WriteU32(c.V1 + 324u, c.V0);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30364)));
        memory.WriteU32(c.V1 + 328u, c.V0);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30348)));
        memory.WriteU32(c.V1 + 336u, c.V0);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30332)));
        memory.WriteU32(c.V1 + 332u, c.V0);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30316)));
        memory.WriteU32(c.V1 + 340u, c.V0);
        c.V0 = 2148466688;
        // This writes 5632 to the halfword at 0x800EEDC0+36 and 0 to the halfword at +38.
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-4672)));
        c.V1 = 5632;
        memory.WriteU16(c.V0 + 36u, (ushort)(c.V1));
        memory.WriteU16(c.V0 + 38u, (ushort)(0)); c.V0 = 350;
        // The record gets 1 in its first word, 350 at +248 and the stream start at +376.
        memory.WriteU32(c.A3, c.S5);
        memory.WriteU32(c.A3 + 248u, c.V0);
        memory.WriteU32(c.A3 + 376u, c.A1);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)memory.ReadU32(c.A1);
            // The walk runs only if the first word of the stream is not 0xFFFFFFFF.
            if (c.V0 != c.T1)
            {
                c.A2 = 4294967295;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)memory.ReadU32(c.A1);
                    // For code 16, the word after it is an index i, and the address of the data
                    // that follows (A1+8) is stored at entry i of the table whose base is at
                    // record+396.
                    if (c.V0 != c.T0)
                    {
                        c.V0 = c.V0 << 2;
                    }
                    else
                    {
                        c.V0 = c.V0 << 2;
                        c.V0 = (uint)memory.ReadU32(c.A1 + 4u);
                        c.V1 = (uint)memory.ReadU32(c.A3 + 396u);
                        c.V0 = c.V0 << 2;
                        c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
                        c.V1 = (uint)((uint)c.A1 + unchecked((uint)((int)(short)8)));
                        memory.WriteU32(c.V0, c.V1);
                        c.V0 = (uint)memory.ReadU32(c.A1);
                        c.V0 = c.V0 << 2;
                    }
                    // The stream pointer advances by four times the count found in the 0x800188D0
                    // table for the current code. For example, if that entry held 3, A1 would move
                    // 12 bytes. The inner loop stops when the word it lands on is 0xFFFFFFFF.
                    c.V0 = (uint)((uint)c.V0 + (uint)c.A0);
                    c.V0 = (uint)memory.ReadU32(c.V0);
                    c.V0 = c.V0 << 2;
                    c.A1 = (uint)((uint)c.A1 + (uint)c.V0);
                    c.V0 = (uint)memory.ReadU32(c.A1);
                } while (c.V0 != c.A2);
            }
            // The outer loop repeats until S6 reaches 6, and A1 is not reset between passes.
            c.S6 = (uint)((uint)c.S6 + 1);
            c.V0 = (uint)(((int)c.S6 < 6) ? 1 : 0);
        } while (c.V0 != 0);
        c.S6 = 0;
        c.RA = 2147556016u;
        func_8001233C(c, m);
        // This sets up the next loop over three 24-byte entries starting at 0x80018A8C (FP). S7
        // tracks entry+4, S5 tracks entry+8, and S2 steps the record offset from 668 by 32.
        c.S3 = 2148466688;
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-30060)));
        c.FP = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-8)));
        c.S7 = c.FP + unchecked((uint)((int)(short)4));
        c.S1 = c.FP;
        c.S2 = 668;
        c.S5 = c.V0;
        c.S4 = c.S6;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A1 = (uint)memory.ReadU32(c.S3 - 9188u);
            c.A0 = c.S5;
            c.A1 = (uint)((uint)c.A1 + (uint)c.S2);
            c.RA = 2147556068u;
            MediEvil_game.func_800A7A3C(c, m);
            // For entry i, the halfwords at entry+0, +2 and +4 are copied, sign-extended, into the
            // record words at 688+32i, 692+32i and 696+32i.
            c.A0 = c.S6 << 5;
            c.S5 = (uint)((uint)c.S5 + unchecked((uint)((int)(short)24)));
            c.V0 = (uint)memory.ReadU32(c.S3 - 9188u);
            c.V1 = (uint)(short)memory.ReadU16(c.S1);
            c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
            c.V0 = (uint)((uint)c.FP + (uint)c.S4);
            memory.WriteU32(c.A0 + 688u, c.V1);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2u);
            c.S0 = c.S6 << 2;
            memory.WriteU32(c.A0 + 692u, c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.S7);
            c.S6 = (uint)((uint)c.S6 + 1);
            memory.WriteU32(c.A0 + 696u, c.V0);
            c.A0 = (uint)memory.ReadU32(c.S1 + 16u);
            c.S4 = (uint)((uint)c.S4 + unchecked((uint)((int)(short)24)));
            c.RA = 2147556132u;
            // The word at entry+16 feeds func_800A8648. Its result, together with 0, 128 and
            // record+668+32i, goes to func_800A27DC, and that returned object is kept at
            // record+764+4i.
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.V0;
            c.A1 = 0;
            c.A3 = (uint)memory.ReadU32(c.S3 - 9188u);
            c.A2 = 128;
            c.A3 = (uint)((uint)c.A3 + (uint)c.S2);
            c.RA = 2147556156u;
            MediEvil_game.func_800A27DC(c, m);
            c.A0 = c.V0;
            c.A2 = 0;
            c.V1 = 2148466688;
            c.V0 = (uint)memory.ReadU32(c.S3 - 9188u);
            c.A1 = (uint)memory.ReadU32(c.V1 - 9292u);
            c.V0 = (uint)((uint)c.V0 + (uint)c.S0);
            memory.WriteU32(c.V0 + 764u, c.A0);
            c.RA = 2147556188u;
            // The object is paired with the pointer at 0x800EDBB4, and the result goes to
            // record+776+4i. Then func_800A3980 gets the object and the halfword at entry+20,
            // which is read before S1 moves to the next entry.
            MediEvil_game.func_800A26E8(c, m);
            c.V1 = (uint)memory.ReadU32(c.S3 - 9188u);
            c.S7 = (uint)((uint)c.S7 + unchecked((uint)((int)(short)24)));
            c.V1 = (uint)((uint)c.V1 + (uint)c.S0);
            c.A0 = (uint)memory.ReadU32(c.V1 + 764u);
            c.S2 = (uint)((uint)c.S2 + unchecked((uint)((int)(short)32)));
            memory.WriteU32(c.V1 + 776u, c.V0);
            c.A1 = (uint)(short)memory.ReadU16(c.S1 + 20u);
            c.S1 = (uint)((uint)c.S1 + unchecked((uint)((int)(short)24)));
            c.RA = 2147556224u;
            MediEvil_game.func_800A3980(c, m);
            // Three passes cover i = 0, 1 and 2. The teardown hands these three record+764 objects
            // to func_800A394C.
            c.V0 = (uint)(((int)c.S6 < 3) ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = 2148466688;
        }
        c.S0 = 2148466688;
        // For the objects at record+764 and record+768, bit 0x20 is set in the halfword at +10 of
        // the structure reached through object+32 and then +4.
        c.A0 = (uint)memory.ReadU32(c.S0 - 9188u);
        c.V0 = (uint)memory.ReadU32(c.A0 + 764u);
        c.V0 = (uint)memory.ReadU32(c.V0 + 32u);
        c.V1 = (uint)memory.ReadU32(c.V0 + 4u);
        c.V0 = (uint)(ushort)memory.ReadU16(c.V1 + 10u);
        c.V0 = (uint)((uint)c.V0 | 32u);
        memory.WriteU16(c.V1 + 10u, (ushort)(c.V0));
        c.V0 = (uint)memory.ReadU32(c.A0 + 768u);
        c.V0 = (uint)memory.ReadU32(c.V0 + 32u);
        c.V1 = (uint)memory.ReadU32(c.V0 + 4u);
        c.V0 = (uint)(ushort)memory.ReadU16(c.V1 + 10u);
        c.A1 = 1024;
        c.V0 = (uint)((uint)c.V0 | 32u);
        memory.WriteU16(c.V1 + 10u, (ushort)(c.V0));
        // A0 still holds the record pointer here, so this loads the object stored at record+768.
        c.A0 = (uint)memory.ReadU32(c.A0 + 768u);
        c.S6 = 0;
        c.RA = 2147556336u;
        MediEvil_game.func_800A2BEC(c, m);
        c.V0 = (uint)memory.ReadU32(c.S0 - 9188u);
        c.S5 = c.S0;
        c.A0 = (uint)memory.ReadU32(c.V0 + 772u);
        c.A1 = 1024;
        c.RA = 2147556356u;
        MediEvil_game.func_800A2BEC(c, m);
        c.V0 = (uint)memory.ReadU32(c.S5 - 9188u);
        c.S2 = c.S6;
        c.A0 = (uint)memory.ReadU32(c.V0 + 772u);
        c.A1 = c.S6;
        c.RA = 2147556376u;
        MediEvil_game.func_800A39D4(c, m);
        // This loop covers eight 44-byte entries from 0x80018AF4. S3 tracks entry+4, and S2 is the
        // byte offset 44i used with that base.
        c.V0 = 2147614720;
        c.S4 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-29964)));
        c.S3 = c.S4 + unchecked((uint)((int)(short)4));
        c.S1 = c.S4;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)memory.ReadU32(c.S1 + 24u);
            // Entry words +24, +28 and +32 become the stack arguments, and +16 and +20 become A2
            // and A3, for the routine dispatched below.
            memory.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)memory.ReadU32(c.S1 + 28u);
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)memory.ReadU32(c.S1 + 32u);
            c.A0 = 0;
            memory.WriteU32(c.SP + 24u, c.V0);
            c.A2 = (uint)memory.ReadU32(c.S1 + 16u);
            c.A3 = (uint)memory.ReadU32(c.S1 + 20u);
            c.A1 = c.A0;
            c.RA = 2147556444u;
            // This calls the emulated routine at 0x80010080 by address. The returned object is
            // stored at record+448+4*i, and the teardown passes each one to func_800110AC.
            Dispatcher.Call(c, m, 2147549312u);
            c.A1 = (uint)memory.ReadU32(c.S5 - 9188u);
            c.S0 = c.S6 << 2;
            c.A1 = (uint)((uint)c.A1 + (uint)c.S0);
            memory.WriteU32(c.A1 + 448u, c.V0);
            c.V1 = (uint)memory.ReadU32(c.S1 + 36u);
            c.A0 = (uint)((uint)c.S4 + unchecked((uint)((int)(short)8)));
            // The new object's first word is taken from entry+36. Its +8 area is filled by
            // func_800A7A3C from entry+8.
            memory.WriteU32(c.V0, c.V1);
            c.A1 = (uint)memory.ReadU32(c.A1 + 448u);
            c.A0 = (uint)((uint)c.S2 + (uint)c.A0);
            c.A1 = (uint)((uint)c.A1 + unchecked((uint)((int)(short)8)));
            c.RA = 2147556488u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = (uint)memory.ReadU32(c.S5 - 9188u);
            c.V0 = (uint)(short)memory.ReadU16(c.S1);
            c.V1 = (uint)((uint)c.V1 + (uint)c.S0);
            c.A0 = (uint)memory.ReadU32(c.V1 + 448u);
            c.S6 = (uint)((uint)c.S6 + 1);
            // Object +28, +32 and +36 get the sign-extended halfwords at entry+0, +2 and +4, and
            // +168 gets the word at entry+40.
            memory.WriteU32(c.A0 + 28u, c.V0);
            c.V0 = (uint)((uint)c.S4 + (uint)c.S2);
            c.A0 = (uint)memory.ReadU32(c.V1 + 448u);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2u);
            c.S2 = (uint)((uint)c.S2 + unchecked((uint)((int)(short)44)));
            memory.WriteU32(c.A0 + 32u, c.V0);
            c.A0 = (uint)memory.ReadU32(c.V1 + 448u);
            c.V0 = (uint)(short)memory.ReadU16(c.S3);
            c.S3 = (uint)((uint)c.S3 + unchecked((uint)((int)(short)44)));
            memory.WriteU32(c.A0 + 36u, c.V0);
            c.V1 = (uint)memory.ReadU32(c.V1 + 448u);
            c.V0 = (uint)memory.ReadU32(c.S1 + 40u);
            memory.WriteU32(c.V1 + 168u, c.V0);
            // The loop ends after eight objects, when S6 reaches 8.
            c.V0 = (uint)(((int)c.S6 < 8) ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 = (uint)((uint)c.S1 + unchecked((uint)((int)(short)44)));
        }
        c.S1 = (uint)((uint)c.S1 + unchecked((uint)((int)(short)44)));
        c.S0 = 2148466688;
        c.A0 = (uint)memory.ReadU32(c.S0 - 9188u);
        c.V1 = (uint)memory.ReadU32(c.A0 + 448u);
        c.V0 = (uint)memory.ReadU32(c.V1 + 168u);
        // For the first object only, +172 becomes +168 shifted right arithmetically by 5, so 320
        // becomes 10. Then bit 4 is set in its first word.
        c.V0 = (uint)((int)c.V0 >> 5);
        memory.WriteU32(c.V1 + 172u, c.V0);
        c.V1 = (uint)memory.ReadU32(c.A0 + 448u);
        c.A0 = 2147614720;
        c.V0 = (uint)memory.ReadU32(c.V1);
        c.A0 = (uint)((uint)c.A0 + unchecked((uint)((int)(short)-28996)));
        c.V0 = (uint)((uint)c.V0 | 4u);
        memory.WriteU32(c.V1, c.V0);
        c.RA = 2147556640u;
        MediEvil_game.func_8004E820(c, m);
        c.RA = 2147556648u;
        MediEvil_game.func_8009BF28(c, m);
        c.A0 = 119;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        // The slots at record+848, +852 and +856 are set to 0xFFFFFFFF, the value the teardown
        // treats as empty. Slot 848 is then overwritten with the result of func_80066E28(119, 0,
        // 0, 0, 0).
        c.V1 = (uint)memory.ReadU32(c.S0 - 9188u);
        c.V0 = 4294967295;
        memory.WriteU32(c.V1 + 848u, c.V0);
        memory.WriteU32(c.V1 + 852u, c.V0);
        memory.WriteU32(c.V1 + 856u, c.V0);
        memory.WriteU32(c.SP + 16u, 0);
        c.RA = 2147556692u;
        MediEvil_game.func_80066E28(c, m);
        c.V1 = (uint)memory.ReadU32(c.S0 - 9188u);
        memory.WriteU32(c.V1 + 848u, c.V0);
        c.RA = 2147556704u;
        func_80017428(c, m);
        c.V0 = 2148466688;
        // If bit 0x1000 of the word at 0x800EEE1C+8 is set, it is cleared and func_80012840 runs.
        // For example, 0x1001 becomes 0x0001. When the bit is clear, nothing is written.
        c.A0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-4580)));
        c.V1 = (uint)memory.ReadU32(c.A0 + 8u);
        c.V0 = (uint)((uint)c.V1 & (uint)4096);
        if (c.V0 == 0)
        {
            c.V0 = 4294963199;
        }
        else
        {
            c.V0 = 4294963199;
            c.V0 = (uint)((uint)c.V1 & (uint)c.V0);
            memory.WriteU32(c.A0 + 8u, c.V0);
            c.RA = 2147556744u;
            func_80012840(c, m);
        }
        // These loads restore the registers saved in the 72-byte frame and release it, so this
        // method returns with the caller's S registers.
        c.RA = (uint)memory.ReadU32(c.SP + 68u);
        c.FP = (uint)memory.ReadU32(c.SP + 64u);
        c.S7 = (uint)memory.ReadU32(c.SP + 60u);
        c.S6 = (uint)memory.ReadU32(c.SP + 56u);
        c.S5 = (uint)memory.ReadU32(c.SP + 52u);
        c.S4 = (uint)memory.ReadU32(c.SP + 48u);
        c.S3 = (uint)memory.ReadU32(c.SP + 44u);
        c.S2 = (uint)memory.ReadU32(c.SP + 40u);
        c.S1 = (uint)memory.ReadU32(c.SP + 36u);
        c.S0 = (uint)memory.ReadU32(c.SP + 32u);
        c.SP = (uint)((uint)c.SP + unchecked((uint)((int)(short)72))); }
    
    /// <summary>
    /// It undoes the setup by releasing what func_800117F4_tl stored, using the slots and fields it
    /// filled. It uses its own 32-byte frame to save RA, S1 and S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_tl(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = (uint)((uint)c.SP + unchecked((uint)((int)(short)-32)));
        c.A0 = 0;
        memory.WriteU32(c.SP + 24u, c.RA);
        memory.WriteU32(c.SP + 20u, c.S1);
        memory.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147556816u;
        MediEvil_game.DrawSync_game(c, m);
        c.S1 = 2148466688;
        c.RA = 2147556824u;
        MediEvil_game.func_8009BEE8(c, m);
        c.V0 = (uint)memory.ReadU32(c.S1 - 9188u);
        c.A0 = (uint)memory.ReadU32(c.V0 + 848u);
        c.S0 = 4294967295;
        // The handle at record+848 is released with func_8006820C(handle, 1) only when it is not
        // 0xFFFFFFFF, and the slot is then reset. Because of that reset, running this twice does
        // not release the handle twice.
        if (c.A0 != c.S0)
        {
            c.A1 = 1;
            c.RA = 2147556856u;
            MediEvil_game.func_8006820C(c, m);
            c.V0 = (uint)memory.ReadU32(c.S1 - 9188u);
            memory.WriteU32(c.V0 + 848u, c.S0);
        }
        // S1 is set before func_80017518 and later used as the loop counter, which relies on S1
        // being callee-saved.
        c.S1 = 2;
        c.RA = 2147556876u;
        func_80017518(c, m);
        c.V0 = 2147614720;
        // The handle at 0x80018FA0, which came from func_8009EFC4 during setup, goes to
        // func_8009F2F4 before the six table slots are released.
        c.A0 = (uint)memory.ReadU32(c.V0 - 28768u);
        c.RA = 2147556892u;
        MediEvil_game.func_8009F2F4(c, m);
        c.V0 = 2147614720;
        c.V0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)-28816)));
        c.S0 = (uint)((uint)c.V0 + unchecked((uint)((int)(short)8)));
        // S1 counts 2, 1, 0, -1 while S0 moves down from 0x80018F78. This frees slots 2, 1 and 0
        // in that order. Slots 3, 4 and 5 follow one by one.
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = (uint)memory.ReadU32(c.S0);
            c.S0 = (uint)((uint)c.S0 + unchecked((uint)((int)(short)-4)));
            c.S1 = (uint)((uint)c.S1 + unchecked((uint)((int)(short)-1)));
            c.RA = 2147556920u;
            MediEvil_game.func_800A69E0(c, m);
        } while ((int)c.S1 >= 0);
        c.S0 = 2147614720;
        c.S0 = (uint)((uint)c.S0 + unchecked((uint)((int)(short)-28816)));
        c.A0 = (uint)memory.ReadU32(c.S0 + 12u);
        c.RA = 2147556948u;
        MediEvil_game.func_800A69E0(c, m);
        c.A0 = (uint)memory.ReadU32(c.S0 + 16u);
        c.RA = 2147556960u;
        MediEvil_game.func_800A69E0(c, m);
        c.A0 = (uint)memory.ReadU32(c.S0 + 20u);
        c.S0 = 2148466688;
        c.RA = 2147556972u;
        MediEvil_game.func_800A69E0(c, m);
        c.V0 = 2148466688;
        c.V0 = (uint)memory.ReadU32(c.V0 - 8812u);
        // These writes clear the same six pointer fields that the setup filled with addresses.
        memory.WriteU32(c.V0 + 320u, 0);
        memory.WriteU32(c.V0 + 324u, 0);
        memory.WriteU32(c.V0 + 328u, 0);
        memory.WriteU32(c.V0 + 336u, 0);
        memory.WriteU32(c.V0 + 332u, 0);
        memory.WriteU32(c.V0 + 340u, 0);
        c.RA = 2147557012u;
        func_8001262C(c, m);
        // This follows the chain record+784, then +20, then word 0, then +32. The last pointer is
        // passed to func_800B3078 only if it is nonzero, and then cleared.
        c.V0 = (uint)memory.ReadU32(c.S0 - 9188u);
        c.V0 = (uint)memory.ReadU32(c.V0 + 784u);
        c.V0 = (uint)memory.ReadU32(c.V0 + 20u);
        c.V0 = (uint)memory.ReadU32(c.V0);
        c.A0 = (uint)memory.ReadU32(c.V0 + 32u);
        if (c.A0 != 0)
        {
            c.RA = 2147557068u;
            MediEvil_game.func_800B3078(c, m);
            c.V0 = (uint)memory.ReadU32(c.S0 - 9188u);
            c.V0 = (uint)memory.ReadU32(c.V0 + 784u);
            c.V0 = (uint)memory.ReadU32(c.V0 + 20u);
            c.V0 = (uint)memory.ReadU32(c.V0);
            memory.WriteU32(c.V0 + 32u, 0);
        }
        c.S1 = 0;
        // This frees the three objects kept at record+764, +768 and +772.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)memory.ReadU32(c.S0 - 9188u);
            c.V1 = c.S1 << 2;
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            c.A0 = (uint)memory.ReadU32(c.V0 + 764u);
            c.S1 = (uint)((uint)c.S1 + 1);
            c.RA = 2147557132u;
            MediEvil_game.func_800A394C(c, m);
            c.V0 = (uint)(((int)c.S1 < 3) ? 1 : 0);
        } while (c.V0 != 0);
        c.S0 = 2148466688;
        c.RA = 2147557152u;
        MediEvil_game.func_800A24AC(c, m);
        // func_800A24AC is followed by func_8009FD78 on the pointer at 0x800EDBB4, and this pair
        // runs twice. The pointer is reloaded from memory each time.
        c.A0 = (uint)memory.ReadU32(c.S0 - 9292u);
        c.S1 = 0;
        c.RA = 2147557164u;
        MediEvil_game.func_8009FD78(c, m);
        c.RA = 2147557172u;
        MediEvil_game.func_800A24AC(c, m);
        c.A0 = (uint)memory.ReadU32(c.S0 - 9292u);
        c.S0 = 2148466688;
        c.RA = 2147557184u;
        MediEvil_game.func_8009FD78(c, m);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)memory.ReadU32(c.S0 - 9188u);
            c.V1 = c.S1 << 2;
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            c.A0 = (uint)memory.ReadU32(c.V0 + 448u);
            c.S1 = (uint)((uint)c.S1 + 1);
            c.RA = 2147557208u;
            func_800110AC(c, m);
            c.V0 = (uint)(((int)c.S1 < 8) ? 1 : 0);
        } while (c.V0 != 0);
        c.RA = 2147557228u;
        MediEvil_game.func_80071250(c, m);
        c.RA = 2147557236u;
        MediEvil_game.func_8004EC8C(c, m);
        c.A0 = 0;
        c.RA = 2147557244u;
        MediEvil_game.func_80066B6C(c, m);
        c.RA = 2147557252u;
        MediEvil_game.func_8006D5C4(c, m);
        c.RA = 2147557260u;
        MediEvil_game.func_80024674(c, m);
        c.RA = 2147557268u;
        MediEvil_game.func_8002D0A0(c, m);
        c.RA = 2147557276u;
        MediEvil_game.func_8005E314(c, m);
        c.RA = 2147557284u;
        MediEvil_game.func_800514CC(c, m);
        c.RA = 2147557292u;
        MediEvil_game.func_800A4830(c, m);
        c.RA = 2147557300u;
        MediEvil_game.func_8007A430(c, m);
        // func_800A8564 gets 135 here and 0 later. func_800A83E0, which the setup called with 135,
        // is called with 0 below.
        c.A0 = 135;
        c.RA = 2147557308u;
        MediEvil_game.func_800A8564(c, m);
        c.A0 = 134;
        c.RA = 2147557316u;
        MediEvil_game.func_8009B5B4(c, m);
        c.A1 = 0;
        c.V0 = 2148466688;
        // The word at 0x800EEE7C is passed with 0 and 120 to func_8002348C.
        c.A0 = (uint)memory.ReadU32(c.V0 - 4484u);
        c.A2 = 120;
        c.RA = 2147557336u;
        MediEvil_game.func_8002348C(c, m);
        c.A0 = 0;
        c.RA = 2147557344u;
        MediEvil_game.func_80065CD8(c, m);
        c.RA = 2147557352u;
        MediEvil_game.func_8009BF68(c, m);
        c.RA = 2147557360u;
        func_80012300(c, m);
        c.A0 = 0;
        c.RA = 2147557368u;
        MediEvil_game.func_800A804C(c, m);
        c.A0 = 0;
        c.RA = 2147557376u;
        MediEvil_game.func_800A83E0(c, m);
        c.A0 = 0;
        c.RA = 2147557384u;
        MediEvil_game.func_800A8564(c, m);
        c.A0 = 0;
        c.RA = 2147557392u;
        MediEvil_game.func_8009B67C(c, m);
        c.V0 = 2148466688;
        // The word at +10344 of the structure pointed to from 0x800EDD94 is the last argument,
        // passed to func_80099B6C.
        c.V0 = (uint)memory.ReadU32(c.V0 - 8812u);
        c.A0 = (uint)memory.ReadU32(c.V0 + 10344u);
        c.RA = 2147557416u;
        MediEvil_game.func_80099B6C(c, m);
        // This restores RA, S1 and S0 from the frame and pops its 32 bytes.
        c.RA = (uint)memory.ReadU32(c.SP + 24u);
        c.S1 = (uint)memory.ReadU32(c.SP + 20u);
        c.S0 = (uint)memory.ReadU32(c.SP + 16u);
        c.SP = (uint)((uint)c.SP + unchecked((uint)((int)(short)32))); }
}
