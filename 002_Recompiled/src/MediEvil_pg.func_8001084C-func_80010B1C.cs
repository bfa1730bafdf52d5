/*
 * These methods work on CPU registers held in a CpuContext and on PSMemory, and they follow the
 * usual MIPS conventions: arguments go in A0–A2, S registers are saved in a stack frame and
 * restored before return, and RA is set before each call. func_8001084C first stores a 16-bit
 * value into a block at 0x800F39C4. It then walks a nested table of records and passes every
 * 8-byte item to func_800A4588 together with that block. func_800109A8_pg fills two structures
 * reached from the word at 0x1F8000A4, runs one of several actions chosen by a mode byte, and then
 * finishes the record through a shared tail. func_80010B14 and func_80010B1C are separate entries
 * into two of those actions and depend on the stack frame that func_800109A8_pg set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_pg
{
    /// <summary>
    /// A0 points to a header whose word at +0xC counts 0x2C-byte records; the records start at
    /// header+0x12. Each record holds an entry count (u16 at +0), an item count (u16 at +2) and a
    /// pointer (u32 at +0xA) to 0x10-byte entries. Each entry points at +0 to its items and at +8
    /// to an optional extra block. A1 supplies the 16-bit value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001084C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        // A0 is parked at SP+0x38 in the caller's argument area and FP is later pointed at it, so
        // the header can be reloaded after the calls below overwrite A0.
        c.SP -= 0x38;
        p.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = 0;
        // V0 becomes 0x800F39C4, so the three halfwords at 0x800F39C4, 0x800F39CC and 0x800F39D4
        // all get the low 16 bits of A1. This happens before any item is processed, and every
        // func_800A4588 call below is passed 0x800F39C4.
        c.V1 = 0x800Fu << 16;
        c.V0 = c.V1 + 0x39C4;
        p.WriteU32(c.SP + 0x34, c.RA);
        p.WriteU32(c.SP + 0x30, c.FP);
        p.WriteU32(c.SP + 0x28, c.S6);
        p.WriteU32(c.SP + 0x24, c.S5);
        p.WriteU32(c.SP + 0x20, c.S4);
        p.WriteU32(c.SP + 0x1C, c.S3);
        p.WriteU32(c.SP + 0x18, c.S2);
        p.WriteU32(c.SP + 0x14, c.S1);
        p.WriteU32(c.SP + 0x10, c.S0);
        p.WriteU32(c.SP + 0x38, c.A0);
        p.WriteU16((uint)(c.V1 + 0x39C4), (ushort)c.A1);
        p.WriteU16((uint)(c.V0 + 0x8), (ushort)c.A1);
        p.WriteU16((uint)(c.V0 + 0x10), (ushort)c.A1);
        // A record count of zero skips every loop and goes straight to the register restore. Both
        // branches still set FP.
        c.V0 = p.ReadU32(c.A0 + 0xC);
        if (c.V0 == 0)
        {
            c.FP = c.SP + 0x38;
        }
        else
        {
            c.FP = c.SP + 0x38;
            // S6 keeps 0x800F0000 so that 0x800F39C4 can be rebuilt after each call overwrites V1.
            // S3 walks the records and S7 counts them.
            c.S6 = c.V1;
            c.S3 = c.A0 + 0x12;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU16(c.S3);
                c.S2 = p.ReadU32(c.S3 + 0xA);
                // A zero entry count skips both inner loops for this record.
                if (c.V0 == 0)
                {
                    c.S4 = 0;
                }
                else
                {
                    c.S4 = 0;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = 0xFFFF;
                        // The item count is reread from record+2 for every entry, so all entries
                        // of a record use the same count. S0 is that entry's item pointer.
                        c.S1 = p.ReadU16(c.S3 + 0x2);
                        c.S0 = p.ReadU32(c.S2);
                        // The count works with 16-bit wraparound. If n is 0, n−1 masks to 0xFFFF
                        // and the loop is skipped. Otherwise it runs exactly n times; for example,
                        // n=1 sets S1 to 0 before the call, and that drops to 0xFFFF after the
                        // call, which ends the loop.
                        c.V1 = c.S1 - 1;
                        c.S1 = c.V1;
                        c.V1 = c.V1 & 0xFFFF;
                        if (c.V1 != c.V0)
                        {
                            c.S5 = c.V0;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = c.S6 + 0x39C4;
                                c.A1 = c.S0;
                                // The same item address goes in A1 and A2, and S0 moves 8 bytes
                                // per item.
                                c.A2 = c.S0;
                                c.RA = 0x800108F0;
                                func_800A4588(c, m);
                                c.V0 = c.S1 - 1;
                                c.S1 = c.V0;
                                c.V0 = c.V0 & 0xFFFF;
                                if (c.V0 == c.S5)
                                    break;
                                c.S0 = c.S0 + 0x8;
                            }
                            c.S0 = c.S0 + 0x8;
                        }
                        // When the word at entry+8 is non-zero, exactly eight 8-byte items are
                        // passed on. S1 starts at 7 and counts down to 0 after the seventh call;
                        // the eighth call wraps it to 0xFFFF, which ends the loop.
                        c.A1 = p.ReadU32(c.S2 + 0x8);
                        if (c.A1 != 0)
                        {
                            c.S0 = c.A1;
                            c.S1 = 0x7;
                            c.S5 = 0xFFFF;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = c.S6 + 0x39C4;
                                c.A1 = c.S0;
                                c.A2 = c.S0;
                                c.RA = 0x80010930;
                                func_800A4588(c, m);
                                c.V0 = c.S1 - 1;
                                c.S1 = c.V0;
                                c.V0 = c.V0 & 0xFFFF;
                                if (c.V0 == c.S5)
                                    break;
                                c.S0 = c.S0 + 0x8;
                            }
                            c.S0 = c.S0 + 0x8;
                        }
                        // The entry index is compared as 16 bits against the entry count, which is
                        // reread from memory on every pass. S2 steps 0x10 bytes per entry.
                        c.S4 = c.S4 + 1;
                        c.V1 = p.ReadU16(c.S3);
                        c.V0 = c.S4;
                        c.V0 = c.V0 & 0xFFFF;
                        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                        if (c.V0 == 0)
                            break;
                        c.S2 = c.S2 + 0x10;
                    }
                    c.S2 = c.S2 + 0x10;
                }
                // The header is reloaded through FP because A0 was overwritten. The record count
                // at +0xC is reread on each pass and compared unsigned with the 16-bit record
                // index.
                c.V0 = p.ReadU32(c.FP);
                c.S7 = c.S7 + 1;
                c.V1 = p.ReadU32(c.V0 + 0xC);
                c.V0 = c.S7;
                c.V0 = c.V0 & 0xFFFF;
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                c.S3 = c.S3 + 0x2C;
            }
            c.S3 = c.S3 + 0x2C;
        }
        // Each register comes back from the same slot it was saved to, and the 0x38-byte frame is
        // popped.
        c.RA = p.ReadU32(c.SP + 0x34);
        c.FP = p.ReadU32(c.SP + 0x30);
        c.S7 = p.ReadU32(c.SP + 0x2C);
        c.S6 = p.ReadU32(c.SP + 0x28);
        c.S5 = p.ReadU32(c.SP + 0x24);
        c.S4 = p.ReadU32(c.SP + 0x20);
        c.S3 = p.ReadU32(c.SP + 0x1C);
        c.S2 = p.ReadU32(c.SP + 0x18);
        c.S1 = p.ReadU32(c.SP + 0x14);
        c.S0 = p.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x38;
        return;
    }

    /// <summary>
    /// The word at 0x1F8000A4 points to a structure called root here. S1 is the record at
    /// root+0x90, S2 is the object at root+0x8, and the block at root+0x8C is filled from S2. The
    /// 0x30-byte frame keeps RA and S0–S2 at SP+0x20..0x2C and three scratch words at
    /// SP+0x10..0x18; func_80010B14 and func_80010B1C rely on that layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800109A8_pg(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        c.SP = c.SP - 0x30;
        p.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = 0x1F80u << 16;
        c.V0 = p.ReadU32(c.S0 + 0xA4);
        p.WriteU32(c.SP + 0x2C, c.RA);
        p.WriteU32(c.SP + 0x28, c.S2);
        p.WriteU32(c.SP + 0x24, c.S1);
        // S1 and S2 are held in S registers across func_80047FC8, while root is read again from
        // 0x1F8000A4 after the call.
        c.S1 = p.ReadU32(c.V0 + 0x90);
        c.S2 = p.ReadU32(c.V0 + 0x8);
        c.RA = 0x800109D4;
        func_80047FC8(c, m);
        c.V1 = p.ReadU32(c.S0 + 0xA4);
        c.V0 = p.ReadU32(c.V1 + 0x70);
        // Record+8 is stored into word +0xC of the object reached by loading through root+0x70
        // twice.
        c.A0 = p.ReadU32(c.V0);
        c.V0 = c.S1 + 0x8;
        p.WriteU32(c.A0 + 0xC, c.V0);
        // Words +0x18, +0x4 and +0 of the root+0x8C block are cleared. func_80068788 then gets the
        // byte at S2+0x5B and the address of that block's +0x1C.
        c.V0 = p.ReadU32(c.V1 + 0x8C);
        p.WriteU32(c.V0 + 0x18, 0);
        c.V0 = p.ReadU32(c.V1 + 0x8C);
        p.WriteU32(c.V0 + 0x4, 0);
        p.WriteU32(c.V0, 0);
        c.A1 = p.ReadU32(c.V1 + 0x8C);
        c.A0 = p.ReadU8(c.S2 + 0x5B);
        c.A1 = c.A1 + 0x1C;
        c.RA = 0x80010A1C;
        func_80068788(c, m);
        c.A2 = p.ReadU32(c.S0 + 0xA4);
        c.V0 = p.ReadU32(c.A2 + 0xC);
        c.V0 = p.ReadU32(c.V0 + 0x28);
        // Flag 0x200 in word +0x28 of the object at root+0xC decides the value of block+0x30:
        // 0x9C40 when set, otherwise the word at S2+0x64. The same flag triples record+4 later.
        c.V0 = c.V0 & 0x200;
        if (c.V0 != 0)
        {
            c.A0 = 0x9C40;
        }
        else
        {
            c.A0 = 0x9C40;
            c.A0 = p.ReadU32(c.S2 + 0x64);
        }
        c.V1 = p.ReadU32(c.A2 + 0x8C);
        c.V0 = 0x20;
        p.WriteU32(c.V1 + 0x28, c.V0);
        c.V0 = p.ReadU32(c.A2 + 0x8C);
        c.A1 = 0x800Eu << 16;
        p.WriteU32(c.V0 + 0x2C, 0);
        c.V0 = p.ReadU32(c.A2 + 0x8C);
        c.A1 = c.A1 + 0x11E0;
        p.WriteU32(c.V0 + 0x30, c.A0);
        c.V1 = p.ReadU32(c.A2 + 0x8C);
        c.V0 = 0xF424;
        p.WriteU32(c.V1 + 0x34, c.V0);
        // Block+0x38 packs two halfwords from the table at 0x800E11E0. The byte offset
        // (x<<1)&0x3FFC keeps bits 1–12 of x; for example, x=0x123 gives offset 0x244. The entry
        // for S2+0x60 goes in the high half and the entry for S2+0x5E in the low half.
        c.V1 = p.ReadU16(c.S2 + 0x5E);
        c.V0 = p.ReadU16(c.S2 + 0x60);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = p.ReadU16(c.V0);
        c.V0 = p.ReadU16(c.V1);
        c.V1 = p.ReadU32(c.A2 + 0x8C);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        // Block+0x3C gets the halfword at S2+0x62 with 0x00A4 in its upper 16 bits, block+0x40
        // gets the byte at S2+0x5A, and block+0x44 is cleared.
        c.A0 = 0xA4u << 16;
        p.WriteU32(c.V1 + 0x38, c.V0);
        c.V0 = p.ReadU16(c.S2 + 0x62);
        c.V1 = p.ReadU32(c.A2 + 0x8C);
        c.V0 = c.V0 | c.A0;
        p.WriteU32(c.V1 + 0x3C, c.V0);
        c.V1 = p.ReadU32(c.A2 + 0x8C);
        c.V0 = p.ReadU8(c.S2 + 0x5A);
        p.WriteU32(c.V1 + 0x40, c.V0);
        c.V0 = p.ReadU32(c.A2 + 0x8C);
        p.WriteU32(c.V0 + 0x44, 0);
        c.V0 = p.ReadU32(c.A2 + 0xC);
        c.V1 = p.ReadU8(c.V0 + 0x6);
        // The mode byte is at (root+0xC)+6. Values 5 and up only call func_80046D74(1,1) and leave
        // record+4 unchanged. Values 0–4 load a word from 0x80010050+4×mode and switch on it.
        c.V0 = (c.V1 < 0x5) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 0x8001u << 16;
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80010C18;
            func_80046D74(c, m);
            c.S2 = 0x1F80u << 16;
        }
        else
        {
            c.V0 = 0x8001u << 16;
            c.V0 = c.V0 + 0x50;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = p.ReadU32(c.V1);
            switch (c.V0)
            {
                // These two cases differ only in the first argument to func_80046D74 (1 or 0xD).
                // Both set record+4 to 0xE, like func_80010B14 and func_80010B1C.
                case 0x80010B14:
                    c.A0 = 1;
                    c.A1 = 1;
                    c.RA = 0x80010B28;
                    func_80046D74(c, m);
                    c.V0 = 0xE;
                    p.WriteU32(c.S1 + 0x4, c.V0);
                    c.S2 = 0x1F80u << 16;
                    break;
                case 0x80010B1C:
                    c.A0 = 0xD;
                    c.A1 = 1;
                    c.RA = 0x80010B28;
                    func_80046D74(c, m);
                    c.V0 = 0xE;
                    p.WriteU32(c.S1 + 0x4, c.V0);
                    c.S2 = 0x1F80u << 16;
                    break;
                // This case also adds 0xFFCE0000 to word +0x4C of the object at root+0x80, which
                // subtracts 0x00320000 modulo 2^32.
                case 0x80010B34:
                    c.A0 = 0xE;
                    c.A1 = 1;
                    c.RA = 0x80010B40;
                    func_80046D74(c, m);
                    c.V0 = 0x1F80u << 16;
                    c.V1 = p.ReadU32(c.V0 + 0xA4);
                    c.V0 = 0xE;
                    p.WriteU32(c.S1 + 0x4, c.V0);
                    c.A0 = p.ReadU32(c.V1 + 0x80);
                    c.V0 = p.ReadU32(c.A0 + 0x4C);
                    c.V1 = 0xFFCEu << 16;
                    c.V0 = c.V0 + c.V1;
                    p.WriteU32(c.A0 + 0x4C, c.V0);
                    c.S2 = 0x1F80u << 16;
                    break;
                // func_8004A62C gets the byte at S2+0x5B, the sign-extended halfword at
                // (root+0x80)+0x42, and block+0x1C. Its V0 result is stored into block+0x18.
                case 0x80010B6C:
                    c.S0 = 0x1F80u << 16;
                    c.V0 = p.ReadU32(c.S0 + 0xA4);
                    c.A0 = p.ReadU8(c.S2 + 0x5B);
                    c.V1 = p.ReadU32(c.V0 + 0x80);
                    c.A2 = p.ReadU32(c.V0 + 0x8C);
                    c.A1 = (uint)(short)p.ReadU16(c.V1 + 0x42);
                    c.A2 = c.A2 + 0x1C;
                    c.RA = 0x80010B8C;
                    func_8004A62C(c, m);
                    c.V1 = p.ReadU32(c.S0 + 0xA4);
                    c.A0 = 0xF;
                    c.V1 = p.ReadU32(c.V1 + 0x8C);
                    c.A1 = 1;
                    p.WriteU32(c.V1 + 0x18, c.V0);
                    c.RA = 0x80010BA4;
                    func_80046D74(c, m);
                    c.S2 = 0x1F80u << 16;
                    c.RA = 0x80010BAC;
                    func_800A43B8(c, m);
                    // The V0 result of func_800A43B8 is reduced modulo 255 as follows. The code
                    // multiplies by 0x80808081, keeps HI and adds the dividend, shifts right by 7
                    // and subtracts the sign, which gives the quotient truncated toward zero. Then
                    // q×255, built as (q<<8)−q, is subtracted from the dividend.
                    c.V1 = 0x8080u << 16;
                    c.V1 = c.V1 | 0x8081;
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V1 = (uint)(int)((int)c.V0 >> 0x1F);
                    c.A3 = c.HI;
                    c.A0 = c.A3 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 0x7);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = c.A0 << 8;
                    c.V1 = c.V1 - c.A0;
                    c.V0 = c.V0 - c.V1;
                    // The remainder r becomes ((r<<12)−(r<<9))<<1, which is r×7168, and then an
                    // arithmetic >>16, about 7r/64 rounded down. For example, 300 gives r=45, and
                    // 322560>>16 gives 4; non-negative inputs give 0..27.
                    c.V1 = c.V0 << 9;
                    c.V0 = c.V0 << 12;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 1;
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    p.WriteU32(c.S1 + 0x4, c.V0);
                    break;
                // After func_80046D74(1,1), record+4 is set to 0x38.
                case 0x80010BF4:
                    c.A0 = 1;
                    c.A1 = c.A0;
                    c.RA = 0x80010C00;
                    func_80046D74(c, m);
                    c.V0 = 0x38;
                    p.WriteU32(c.S1 + 0x4, c.V0);
                    c.S2 = 0x1F80u << 16;
                    break;
                // Any other address goes to Dispatcher.Call, and the method returns straight away
                // without running the tail or restoring the frame.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // The halfword at root+0x62 is cleared before it is used as a table index below. If flag
        // 0x200 is set, record+4 is tripled, for example 0xE to 0x2A.
        c.V0 = p.ReadU32(c.S2 + 0xA4);
        c.V1 = p.ReadU32(c.V0 + 0xC);
        p.WriteU16(c.V0 + 0x62, (ushort)0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        c.V0 = c.V0 & 0x200;
        if (c.V0 != 0)
        {
            c.V1 = p.ReadU32(c.S1 + 0x4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            p.WriteU32(c.S1 + 0x4, c.V0);
        }
        c.A1 = p.ReadU32(c.S2 + 0xA4);
        // Record+0 is set to 0x400. Record+0x28, +0x2A and +0x2C get bytes +0x10..+0x12 of the
        // root+0xC object times 16, for example 0x0F to 0xF0.
        c.V0 = 0x400;
        p.WriteU32(c.S1, c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x10);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x28, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x11);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.A2 = 0x800Eu << 16;
        c.V0 = p.ReadU8(c.V0 + 0x12);
        // Each of SP+0x10, +0x14 and +0x18 gets record+0 plus an arithmetic >>5 of a word from the
        // 64-entry table at 0x800DD4D8. The index is (−4v+k)&0x3F, with k = 0, 0x11 or 0x21 and v
        // the signed halfword at root+0x62. So v=0 picks entries 0, 17 and 33, and v=1 picks 60,
        // 13 and 29.
        c.A2 = c.A2 - 0x2B28;
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A0 = c.S1 + 0x28;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.S0 = c.S1 + 0x8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80010D40;
        // func_800A7C4C gets A0 = record+0x28 and A1 = record+8. func_800A8C80 then gets record+8
        // and the three words at SP+0x10.
        func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80010D4C;
        func_800A8C80(c, m);
        c.V1 = p.ReadU32(c.S2 + 0xA4);
        // Root words +0x24..+0x2C are copied to record+0x1C..+0x24. Then record+0x20 is lowered by
        // (record+0 × 35)>>11, with 35 formed as ((x<<3)+x)<<2−x; 0x400 gives 17.
        c.V0 = p.ReadU32(c.V1 + 0x24);
        p.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        p.WriteU32(c.S1 + 0x20, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x2C);
        c.V1 = p.ReadU32(c.S1);
        p.WriteU32(c.S1 + 0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = p.ReadU32(c.S1 + 0x20);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        p.WriteU32(c.S1 + 0x20, c.V1);
        // RA and S0–S2 are restored from SP+0x20..0x2C and the 0x30-byte frame is popped.
        c.RA = p.ReadU32(c.SP + 0x2C);
        c.S2 = p.ReadU32(c.SP + 0x28);
        c.S1 = p.ReadU32(c.SP + 0x24);
        c.S0 = p.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
        return;
    }

    /// <summary>
    /// This is the mode-table case 0x80010B14 followed by the shared tail of func_800109A8_pg. It
    /// never builds a frame, so S1 must already hold the record and SP must point at that method's
    /// 0x30-byte frame. Its epilogue reloads RA and S0–S2 from that frame and pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B14(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        c.A0 = 1;
        c.A1 = 1;
        c.RA = 0x80010B28;
        func_80046D74(c, m);
        c.V0 = 0xE;
        p.WriteU32(c.S1 + 0x4, c.V0);
        c.S2 = 0x1F80u << 16;
        c.V0 = p.ReadU32(c.S2 + 0xA4);
        c.V1 = p.ReadU32(c.V0 + 0xC);
        p.WriteU16(c.V0 + 0x62, (ushort)0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        c.V0 = c.V0 & 0x200;
        if (c.V0 != 0)
        {
            c.V1 = p.ReadU32(c.S1 + 0x4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            p.WriteU32(c.S1 + 0x4, c.V0);
        }
        c.A1 = p.ReadU32(c.S2 + 0xA4);
        c.V0 = 0x400;
        p.WriteU32(c.S1, c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x10);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x28, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x11);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.A2 = 0x800Eu << 16;
        c.V0 = p.ReadU8(c.V0 + 0x12);
        c.A2 = c.A2 - 0x2B28;
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
        // The table index comes from the halfword at root+0x62, which was zeroed just above.
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A0 = c.S1 + 0x28;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.S0 = c.S1 + 0x8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80010D40;
        func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80010D4C;
        func_800A8C80(c, m);
        c.V1 = p.ReadU32(c.S2 + 0xA4);
        c.V0 = p.ReadU32(c.V1 + 0x24);
        p.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        p.WriteU32(c.S1 + 0x20, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x2C);
        c.V1 = p.ReadU32(c.S1);
        p.WriteU32(c.S1 + 0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = p.ReadU32(c.S1 + 0x20);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        p.WriteU32(c.S1 + 0x20, c.V1);
        // These restores and the pop undo the frame that func_800109A8_pg pushed.
        c.RA = p.ReadU32(c.SP + 0x2C);
        c.S2 = p.ReadU32(c.SP + 0x28);
        c.S1 = p.ReadU32(c.SP + 0x24);
        c.S0 = p.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
        return;
    }

    /// <summary>
    /// This matches func_80010B14, except that func_80046D74 gets 0xD, and it has the same frame
    /// and S1 preconditions.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B1C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        c.A0 = 0xD;
        c.A1 = 1;
        c.RA = 0x80010B28;
        func_80046D74(c, m);
        c.V0 = 0xE;
        p.WriteU32(c.S1 + 0x4, c.V0);
        c.S2 = 0x1F80u << 16;
        c.V0 = p.ReadU32(c.S2 + 0xA4);
        c.V1 = p.ReadU32(c.V0 + 0xC);
        p.WriteU16(c.V0 + 0x62, (ushort)0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        c.V0 = c.V0 & 0x200;
        if (c.V0 != 0)
        {
            c.V1 = p.ReadU32(c.S1 + 0x4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            p.WriteU32(c.S1 + 0x4, c.V0);
        }
        c.A1 = p.ReadU32(c.S2 + 0xA4);
        c.V0 = 0x400;
        p.WriteU32(c.S1, c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x10);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x28, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.V0 = p.ReadU8(c.V0 + 0x11);
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
        c.V0 = p.ReadU32(c.A1 + 0xC);
        c.A2 = 0x800Eu << 16;
        c.V0 = p.ReadU8(c.V0 + 0x12);
        c.A2 = c.A2 - 0x2B28;
        c.V0 = c.V0 << 4;
        p.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A0 = c.S1 + 0x28;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.S0 = c.S1 + 0x8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)p.ReadU16(c.A1 + 0x62);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = p.ReadU32(c.V0);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80010D40;
        func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80010D4C;
        func_800A8C80(c, m);
        c.V1 = p.ReadU32(c.S2 + 0xA4);
        c.V0 = p.ReadU32(c.V1 + 0x24);
        p.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x28);
        p.WriteU32(c.S1 + 0x20, c.V0);
        c.V0 = p.ReadU32(c.V1 + 0x2C);
        c.V1 = p.ReadU32(c.S1);
        p.WriteU32(c.S1 + 0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = p.ReadU32(c.S1 + 0x20);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        p.WriteU32(c.S1 + 0x20, c.V1);
        // Popping 0x30 here returns past the frame that func_800109A8_pg created.
        c.RA = p.ReadU32(c.SP + 0x2C);
        c.S2 = p.ReadU32(c.SP + 0x28);
        c.S1 = p.ReadU32(c.SP + 0x24);
        c.S0 = p.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
        return;
    }
}
