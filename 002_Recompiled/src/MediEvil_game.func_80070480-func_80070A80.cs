/*
 * These routines are steps of a sequence over one shared structure, whose address each step loads
 * from GP+1848. A signed halfword index at GP+1852 selects a per-index word at offset 1236 +
 * 4*index, so index 0 uses 1236 and index 1 uses 1240. The flag word at offset 0 and the bit word
 * at 1244 are read and changed by several steps. The earlier steps advance a 32-bit counter at
 * 1248, which func_80070600 resets to 0, and the later ones store a code in the halfword at 1254.
 * Every routine ends, directly or through func_80070710, by calling func_8009B844 and then
 * unwinding a 40-byte frame, so each must be entered with that frame already built.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_game
{

/// <summary>
/// Clears the halfword at 1256, calls MemCardExist with argument 0, then adds one to the counter at
/// 1248. func_80070550 is the same step with 0x10 in place of 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070480(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU32(c.GP+1848);
    c.A0 = 0x00000000;
    memory.WriteU16(c.V0+1256, (ushort)0x00000000);
    c.RA = 0x80070490u;
    MemCardExist(c, m);
    // The structure address is reloaded after the call because V0 and V1 are scratch registers a
    // callee may overwrite.
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    // Every routine sets RA to 0x80070D98 before func_8009B844 and restores the real RA only
    // afterwards, so func_8009B844 sees the same RA whichever step called it.
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    // Unwinds the frame that was built before entry: RA and S0 come back from SP+36 and SP+32, and
    // SP rises by 0x28, which is 40 bytes.
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Checks bits 0 and 1 of the word at 1236. Each branch changes the counter at 1248, and the common
/// tail then adds one more. For example, a counter of 4 ends at 6 when only bit 1 is set, and at 13
/// when bit 0 and bit 0x100 are set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070498(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.A0 = memory.ReadU32(c.GP+1848);
    c.V1 = memory.ReadU32(c.A0+1236);
    c.V0 = c.V1 & 0x1;
    if (c.V0 == 0x00000000)
    {
        c.V0 = c.V1 & 0x2;
        if (c.V0 != 0x00000000)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A0+1248);
            c.V0 = c.V0 + 0x1;
            memory.WriteU32(c.A0+1248, c.V0);
        }
        else
        {
            // Neither bit is set: clear 1256 and call MemCardAccept with 0. This is the only
            // branch of this routine that does not touch the counter before the tail.
            memory.WriteU16(c.A0+1256, (ushort)0x00000000);
            c.A0 = 0x00000000;
            c.RA = 0x80070518u;
            MemCardAccept(c, m);
        }
    }
    else
    {
        // Bit 0 set: clear bit 0 of 1244, which is the bit func_80070520 sets, before choosing the
        // new counter value.
        c.V0 = c.V1 & 0x2;
        c.V0 = memory.ReadU32(c.A0+1244);
        c.V1 = 0xFFFFFFFE;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.A0+1244, c.V0);
        c.V0 = memory.ReadU32(c.A0+1236);
        c.V0 = c.V0 & 0x100;
        if (c.V0 != 0x00000000)
        {
            c.V1 = c.A0;
            // With bit 0x100 set, the counter is forced to 12 rather than incremented, and the
            // tail makes it 13.
            c.V0 = 0x0000000C;
        }
        else
        {
            c.V1 = c.A0;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A0+1248);
            c.V0 = c.V0 + 0x1;
        }
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // V1 was set equal to A0 in both branches, so this write goes to the same structure the
        // value was read from.
        memory.WriteU32(c.V1+1248, c.V0);
    }
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Tail step used by func_8007056C. It reads the counter through A0 and writes it through V1, and
/// the caller sets V1 = A0 first so both refer to the same field. func_80070710 then adds one more,
/// a net +2.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800704D8(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU32(c.A0+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    func_80070710(c,m);
}

/// <summary>
/// Stores the caller's V0 as the counter. func_8007056C passes 12, so the counter ends at 13 after
/// func_80070710.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800704E8(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    memory.WriteU32(c.V1+1248, c.V0);
    func_80070710(c,m);
}

/// <summary>
/// The V0 that the caller loads is replaced by the counter read here. The net change is +2 once
/// func_80070710 runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800704F8(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU32(c.A0+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.A0+1248, c.V0);
    func_80070710(c,m);
}

/// <summary>
/// If bit 1 of the word at 1236 is set, sets bit 0 of 1244, the bit func_80070498 later clears and
/// func_800707DC tests. It then advances the counter by one.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070520(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1236);
    c.V0 = c.V0 & 0x2;
    if (c.V0 != 0x00000000)
    {
        c.V0 = memory.ReadU32(c.V1+1244);
        c.V0 = c.V0 | 0x1;
        memory.WriteU32(c.V1+1244, c.V0);
        // Reloaded so that V1 holds the structure on both paths before the counter update.
        c.V1 = memory.ReadU32(c.GP+1848);
    }
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Same step as func_80070480, but 0x10 is written to 1256 and passed to MemCardExist.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070550(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.A0 = 0x00000010;
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = c.A0;
    memory.WriteU16(c.V1+1256, (ushort)c.V0);
    c.RA = 0x80070564u;
    MemCardExist(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Mirror of func_80070498 for the word at 1240. It clears bit 1 of 1244 instead of bit 0, passes
/// 0x10 instead of 0, and finishes through the tail helpers func_800704D8, func_800704E8 and
/// func_800704F8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_8007056C(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.A0 = memory.ReadU32(c.GP+1848);
    c.V1 = memory.ReadU32(c.A0+1240);
    c.V0 = c.V1 & 0x1;
    if (c.V0 != 0x00000000)
    {
        c.V0 = c.V1 & 0x2;
        c.V0 = memory.ReadU32(c.A0+1244);
        // The mask 0xFFFFFFFD clears only the bit with value 2, the one func_800705D0 sets.
        c.V1 = 0xFFFFFFFD;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.A0+1244, c.V0);
        c.V0 = memory.ReadU32(c.A0+1240);
        c.V0 = c.V0 & 0x100;
        if (c.V0 == 0x00000000)
        {
            c.V1 = c.A0;
            // Bit 0x100 clear: counter +1 here and +1 in the tail.
            func_800704D8(c,m);
            return;
        }
        c.V1 = c.A0;
        // Bit 0x100 set: func_800704E8 stores 12, and it becomes 13.
        c.V0 = 0x0000000C;
        func_800704E8(c,m);
        return;
    }
    c.V0 = c.V1 & 0x2;
    if (c.V0 != 0x00000000)
    {
        c.V0 = 0x00000010;
        func_800704F8(c,m);
        return;
    }
    // Neither bit 0 nor bit 1 is set: store 0x10 at 1256 and pass 0x10 to MemCardAccept, then add
    // one to the counter.
    c.V0 = 0x00000010;
    memory.WriteU16(c.A0+1256, (ushort)c.V0);
    c.A0 = 0x00000010;
    c.RA = 0x800705C8u;
    MemCardAccept(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// If bit 1 of the word at 1240 is set, sets the bit with value 2 in 1244, then advances the
/// counter. The bit values 1 and 2 in 1244 therefore track the words at 1236 and 1240.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800705D0(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1240);
    c.V0 = c.V0 & 0x2;
    if (c.V0 != 0x00000000)
    {
        c.V0 = memory.ReadU32(c.V1+1244);
        c.V0 = c.V0 | 0x2;
        memory.WriteU32(c.V1+1244, c.V0);
        c.V1 = memory.ReadU32(c.GP+1848);
    }
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Acts only when both the word at 1236 and the word at 1240 have a low two bits set. It branches
/// on the flag word at offset 0, and every path resets the counter at 1248 to 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070600(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.A0 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.A0+1236);
    c.V0 = c.V0 & 0x3;
    if (c.V0 != 0x00000000)
    {
        c.V0 = memory.ReadU32(c.A0+1240);
        c.V0 = c.V0 & 0x3;
        if (c.V0 != 0x00000000)
        {
            c.V1 = memory.ReadU32(c.A0);
            c.V0 = c.V1 & 0x48;
            // Neither 0x8 nor 0x40 is set in the flag word, so the code 3 is stored at 1254.
            if (c.V0 == 0x00000000)
            {
                c.V0 = c.V1 & 0x10;
                c.V0 = 0x00000003;
                memory.WriteU16(c.A0+1254, (ushort)c.V0);
            }
            else
            {
                c.V0 = c.V1 & 0x10;
                // Bit 0x10 takes priority over the 0x40 and 0x1 checks below.
                if (c.V0 != 0x00000000)
                {
                    c.V0 = c.V1 & 0x40;
                    c.RA = 0x80070660u;
                    func_80070F6C(c, m);
                }
                else
                {
                    c.V0 = c.V1 & 0x40;
                    if (c.V0 == 0x00000000)
                    {
                        c.V0 = c.V1 & 0x1;
                    }
                    else
                    {
                        c.V0 = c.V1 & 0x1;
                        if (c.V0 != 0x00000000)
                        {
                            c.V0 = c.V1 & 0x80;
                            // The index is sign-extended and scaled by 4; index 1 gives base + 4,
                            // so the read at +1236 reaches the word at 1240.
                            c.V0 = (uint)((short)memory.ReadU16(c.GP+1852));
                            c.V0 = c.V0 << 2;
                            c.V0 = c.A0 + c.V0;
                            c.V1 = memory.ReadU32(c.V0+1236);
                            c.V0 = c.V1 & 0x1;
                            if (c.V0 == 0x00000000)
                            {
                                c.V0 = c.V1 & 0x100;
                            }
                            else
                            {
                                c.V0 = c.V1 & 0x100;
                                if (c.V0 != 0x00000000)
                                {
                                    // Selected word has bits 0 and 0x100 set: func_80070F00 is
                                    // called with 0.
                                    c.A0 = 0x00000000;
                                    c.RA = 0x800706D0u;
                                    func_80070F00(c,m);
                                }
                                else
                                {
                                    c.A0 = 0x00000000;
                                    c.A1 = 0x00000010;
                                    c.RA = 0x800706ACu;
                                    func_800710F8(c, m);
                                    // After func_800710F8(0, 0x10), bit 0 of the flag word is
                                    // cleared, so this branch is not taken again until that bit is
                                    // set once more.
                                    c.V0 = memory.ReadU32(c.GP+1848);
                                    c.V1 = memory.ReadU32(c.V0);
                                    c.A0 = 0xFFFFFFFE;
                                    c.V1 = c.V1 & c.A0;
                                    memory.WriteU32(c.V0, c.V1);
                                }
                            }
                        }
                        else
                        {
                            c.V0 = c.V1 & 0x80;
                            if (c.V0 != 0x00000000)
                            {
                                // Flag bit 0x80 is acted on only when 1244 is nonzero. It is then
                                // cleared before func_800710F8(1, 0x1F7).
                                c.V0 = memory.ReadU32(c.A0+1244);
                                if (c.V0 == 0x00000000)
                                {
                                    c.V0 = 0xFFFFFF7F;
                                }
                                else
                                {
                                    c.V0 = 0xFFFFFF7F;
                                    c.V0 = c.V1 & c.V0;
                                    memory.WriteU32(c.A0, c.V0);
                                    c.A0 = 0x00000001;
                                    c.A1 = 0x000001F7;
                                    c.RA = 0x80070704u;
                                    func_800710F8(c, m);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    // Reached on every path, including when the low-bit checks fail, so the counter always
    // restarts at 0 here.
    c.V0 = memory.ReadU32(c.GP+1848);
    memory.WriteU32(c.V0+1248, 0x00000000);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Common tail: add one to the counter at 1248, call func_8009B844 and unwind the frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070710(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU32(c.V1+1248);
    c.V0 = c.V0 + 0x1;
    memory.WriteU32(c.V1+1248, c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Branches on the flag word at offset 0 and on the word selected by the index. It either stores a
/// code at 1254, calls func_800710F8 then func_80070DA8, or calls func_80070F00. It does not touch
/// the counter at 1248.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_8007072C(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V1 = memory.ReadU32(c.GP+1848);
    c.A0 = memory.ReadU32(c.V1);
    c.V0 = c.A0 & 0x8;
    // Flag 0x8 wins over everything else. The code 6 is stored only if 0x10 is set too; otherwise
    // only the tail runs.
    if (c.V0 != 0x00000000)
    {
        c.V0 = c.A0 & 0x10;
        if (c.V0 == 0x00000000)
        {
            c.V0 = 0x00000006;
        }
        else
        {
            c.V0 = 0x00000006;
            memory.WriteU16(c.V1+1254, (ushort)c.V0);
        }
    }
    else
    {
        c.V0 = c.A0 & 0x10;
        c.V0 = c.A0 & 0x1;
        // showMessage picks between the func_800710F8/func_80070DA8 pair and func_80070F00 once
        // the checks below are done.
        bool showMessage = false;
        if (c.V0 != 0x00000000)
        {
            c.V0 = (uint)((short)memory.ReadU16(c.GP+1852));
            c.V0 = c.V0 << 2;
            c.V0 = c.V1 + c.V0;
            c.V1 = memory.ReadU32(c.V0+1236);
            c.V0 = c.V1 & 0x1;
            if (c.V0 == 0x00000000)
            {
                c.V0 = c.A0 & 0x2;
            }
            else
            {
                c.V0 = c.A0 & 0x2;
                if (c.V0 != 0x00000000)
                {
                    c.V0 = c.V1 & 0x100;
                    if (c.V0 == 0x00000000)
                    {
                        c.A1 = 0x0000007D;
                    }
                    else
                    {
                        c.A1 = 0x0000007D;
                        // With bit 0x100 in the selected word the second argument becomes 0x18D;
                        // without it, it stays 0x7D.
                        c.A1 = 0x0000018D;
                    }
                    c.A0 = 0x00000001;
                    showMessage = true;
                }
                else
                {
                    c.V0 = c.V1 & 0x100;
                    // Flag bit 2 clear and word bit 0x100 set: A0 is 1 but showMessage stays
                    // false, so func_80070F00 runs.
                    if (c.V0 != 0x00000000)
                    {
                        c.A0 = 0x00000001;
                    }
                    else
                    {
                        c.A0 = 0x00000001;
                        c.A1 = 0x00000010;
                        showMessage = true;
                    }
                }
            }
        }
        if (showMessage)
        {
            c.RA = 0x800707B8u;
            func_800710F8(c, m);
            c.V0 = memory.ReadU32(c.GP+1848);
            c.V1 = memory.ReadU32(c.V0);
            c.A0 = 0xFFFFFFFE;
            c.V1 = c.V1 & c.A0;
            // Bit 0 of the flag word is cleared between the two calls, the same step func_80070600
            // takes after its own func_800710F8 call.
            memory.WriteU32(c.V0, c.V1);
            c.RA = 0x800707D4u;
            func_80070DA8(c, m);
        }
        else
        {
            // Also reached when flag bit 0 or the selected word's bit 0 is clear. A0 then still
            // holds the flag word rather than 1.
            c.RA = 0x80070858u;
            func_80070F00(c,m);
        }
    }
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Sets flag 0x80, then dispatches on the value at 1244. With the bits from func_80070520 and
/// func_800705D0 this gives: 1 calls func_80070310(0), 2 calls func_80070310(1), 3 calls
/// func_80070F00, and 0 calls func_800710F8(1, 0x18B) then func_80070DA8. Any other value goes
/// straight to the tail.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800707DC(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU32(c.GP+1848);
    c.V1 = memory.ReadU32(c.V0);
    c.V1 = c.V1 | 0x80;
    memory.WriteU32(c.V0, c.V1);
    c.V1 = memory.ReadU32(c.V0+1244);
    c.V0 = 0x00000001;
    if (c.V1 == c.V0)
    {
        c.A0 = 0x00000000;
        c.RA = 0x80070838u;
        func_80070310(c, m);
    }
    else if (c.V1 == 0x00000000)
    {
        c.V0 = 0x00000002;
        c.A0 = 0x00000001;
        c.A1 = 0x0000018B;
        c.RA = 0x80070D54u;
        func_800710F8(c, m);
        c.RA = 0x80070D5Cu;
        func_80070DA8(c, m);
    }
    else
    {
        c.V0 = 0x00000002;
        if (c.V1 == c.V0)
        {
            c.V0 = 0x00000003;
            c.A0 = 0x00000001;
            c.RA = 0x80070848u;
            func_80070310(c, m);
        }
        else
        {
            c.V0 = 0x00000003;
            if (c.V1 == c.V0)
            {
                c.RA = 0x80070858u;
                func_80070F00(c,m);
            }
        }
    }
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Stores index*16 at 1256 and calls func_800700E4 with a per-index word and per-index address. It
/// keeps the low half of the result at offset 20, calls func_8006F4D8 and func_800710F8(1, 7), then
/// calls MemCardReadFile and stores code 5 at 1254.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070860(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    // S0 holds 0x800C6538 across the calls because S0 is preserved by callees under the MIPS
    // convention. It is passed again as A1 to MemCardReadFile.
    c.S0 = 0x800C0000;
    c.S0 = c.S0 + 0x6538;
    c.A2 = c.S0;
    c.V0 = memory.ReadU16(c.GP+1852);
    c.A3 = memory.ReadU32(c.GP+1848);
    // The raw index shifted by 4 is stored at 1256, and a sign-extended copy is used below for
    // addressing.
    c.V1 = c.V0 << 4;
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    memory.WriteU16(c.A3+1256, (ushort)c.V1);
    c.V1 = c.V0 << 2;
    c.A0 = c.A3 + c.V1;
    c.V1 = c.V1 + c.V0;
    c.A1 = c.V1 << 4;
    c.A1 = c.A1 - c.V1;
    c.A1 = c.A1 << 3;
    // A1 offset = ((index*5)*16 - index*5)*8 + 24 = 600*index + 24; index 1 gives 624.
    c.A1 = c.A1 + 0x18;
    // The first argument is the word at base + 4*index + 1228.
    c.A0 = memory.ReadU32(c.A0+1228);
    c.A1 = c.A3 + c.A1;
    c.RA = 0x800708ACu;
    func_800700E4(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    memory.WriteU16(c.V1+20, (ushort)c.V0);
    c.RA = 0x800708B8u;
    func_8006F4D8(c, m);
    c.A0 = 0x00000001;
    c.A1 = 0x00000007;
    c.RA = 0x800708C4u;
    func_800710F8(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.A1 = c.S0;
    // A0 is the value just stored at 1256, read back sign-extended.
    c.A0 = (uint)((short)memory.ReadU16(c.V1+1256));
    c.V0 = 0x00001200;
    // 0x1200 goes to SP+16, the fifth-argument stack slot under the MIPS convention.
    memory.WriteU32(c.SP+16, c.V0);
    c.A2 = memory.ReadU32(c.V1+4);
    c.A3 = 0x00000000;
    c.RA = 0x80070B74u;
    MemCardReadFile(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = 0x00000005;
    memory.WriteU16(c.V1+1254, (ushort)c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Calls func_80070E84 on the word at offset 4. A zero result calls func_80070DF0. Otherwise flag
/// bit 4 chooses between func_800710F8(1, 0xF) with code 11 at 1254, and func_800710F8(1, 0x1FB)
/// followed by func_80070DA8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_800708E4(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU32(c.GP+1848);
    c.A0 = memory.ReadU32(c.V0+4);
    c.RA = 0x800708F8u;
    func_80070E84(c, m);
    if (c.V0 == 0x00000000)
    {
        c.RA = 0x80070908u;
        func_80070DF0(c, m);
    }
    else
    {
        c.V0 = memory.ReadU32(c.GP+1848);
        c.V0 = memory.ReadU32(c.V0);
        c.V0 = c.V0 & 0x4;
        if (c.V0 != 0x00000000)
        {
            c.A0 = 0x00000001;
            c.A1 = 0x0000000F;
            c.RA = 0x80070934u;
            func_800710F8(c, m);
            c.V1 = memory.ReadU32(c.GP+1848);
            c.V0 = 0x0000000B;
            memory.WriteU16(c.V1+1254, (ushort)c.V0);
        }
        else
        {
            c.A0 = 0x00000001;
            c.A1 = 0x000001FB;
            c.RA = 0x80070D54u;
            func_800710F8(c, m);
            c.RA = 0x80070D5Cu;
            func_80070DA8(c, m);
        }
    }
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Checks the selected word. If bits 0x1 and 0x8 are clear and 0x10 is set, it calls func_80070E84
/// on the per-index word at base + 4*index + 12; otherwise it sets flag 0x20. A nonzero result
/// marks the selected word with 0x80. A zero result either retries MemCardReadFile or gives up with
/// 0x20, depending on the countdown at 1258.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_8007094C(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.V0 = (uint)((short)memory.ReadU16(c.GP+1852));
    c.A0 = memory.ReadU32(c.GP+1848);
    c.V0 = c.V0 << 2;
    c.A1 = c.A0 + c.V0;
    c.V1 = memory.ReadU32(c.A1+1236);
    c.V0 = c.V1 & 0x9;
    bool checkFile = false;
    if (c.V0 != 0x00000000)
    {
        c.V0 = c.V1 & 0x10;
    }
    else
    {
        c.V0 = c.V1 & 0x10;
        // checkFile is true only when the masked 0x9 bits are clear and 0x10 is set.
        checkFile = c.V0 != 0x00000000;
    }
    bool finish = true;
    if (!checkFile)
    {
        c.V0 = memory.ReadU32(c.A0);
        c.V0 = c.V0 | 0x20;
        memory.WriteU32(c.A0, c.V0);
    }
    else
    {
        c.A0 = memory.ReadU32(c.A1+12);
        c.RA = 0x80070998u;
        func_80070E84(c, m);
        if (c.V0 != 0x00000000)
        {
            c.V1 = 0xFFFFFFDF;
            c.V0 = (uint)((short)memory.ReadU16(c.GP+1852));
            c.A0 = memory.ReadU32(c.GP+1848);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU32(c.A0+1236);
            c.V0 = c.V0 & c.V1;
            c.V0 = c.V0 | 0x80;
            // Success: clear 0x20 and set 0x80 in the selected word.
            memory.WriteU32(c.A0+1236, c.V0);
        }
        else
        {
            c.V1 = 0xFFFFFFDF;
            c.A2 = memory.ReadU32(c.GP+1848);
            c.V0 = memory.ReadU16(c.A2+1258);
            c.V1 = 0xFFFFFFFF;
            c.V0 = c.V0 - 0x1;
            memory.WriteU16(c.A2+1258, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // The countdown is decremented and then sign-extended, so giving up happens only when
            // it drops from 0 to -1. With 3, as set by func_80070A80, the values 2, 1 and 0 each
            // retry the read, and the fourth failure stops.
            if (c.V0 == c.V1)
            {
                c.A1 = 0x800C0000;
                c.V0 = (uint)((short)memory.ReadU16(c.GP+1852));
                c.V0 = c.V0 << 2;
                c.V0 = c.A2 + c.V0;
                c.V1 = memory.ReadU32(c.V0+1236);
                c.V1 = c.V1 | 0x20;
                // On giving up, 0x20 is set both in the selected word and in the flag word.
                memory.WriteU32(c.V0+1236, c.V1);
                c.V0 = memory.ReadU32(c.A2);
                c.V0 = c.V0 | 0x20;
                memory.WriteU32(c.A2, c.V0);
            }
            else
            {
                c.A1 = 0x800C0000;
                c.A1 = c.A1 + 0x6538;
                c.A0 = memory.ReadU16(c.GP+1852);
                c.A3 = 0x00000000;
                c.V0 = c.A0 << 4;
                memory.WriteU16(c.A2+1256, (ushort)c.V0);
                c.V0 = 0x00001200;
                memory.WriteU32(c.SP+16, c.V0);
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 14);
                c.V0 = c.A2 + c.V0;
                c.A0 = c.A0 << 20;
                c.A2 = memory.ReadU32(c.V0+12);
                // A0 = index shifted left 20 then arithmetically right 16, which is index*16 for
                // small indices, the same value stored at 1256. A2 is the word at base + 4*index +
                // 12.
                c.A0 = (uint)((int)c.A0 >> 16);
                c.RA = 0x80070A00u;
                MemCardReadFile(c, m);
                // When a retry is issued, code 1 is not stored and flag 0x10 is not cleared, so
                // the step stays pending.
                finish = false;
            }
        }
    }
    if (finish)
    {
        c.A0 = memory.ReadU32(c.GP+1848);
        c.V0 = 0x00000001;
        // Every non-retry path stores code 1 at 1254 and clears flag 0x10.
        memory.WriteU16(c.A0+1254, (ushort)c.V0);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 0xFFFFFFEF;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.A0, c.V0);
    }
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}

/// <summary>
/// Calls func_800710F8(1, 8) and stores index*16 at 1256. The first time, while flag bit 2 is
/// clear, it sets that bit, arms the countdown at 1258 with 3, and runs func_8006F8F8,
/// func_8006FA68, func_8006FBF0 and func_800234C4. It then calls MemCardWriteFile and stores code 8
/// at 1254.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void 
    func_80070A80(CpuContext c , IMemory m )
{
    var memory = (PSMemory)m;
    c.A0 = 0x00000001;
    c.A1 = 0x00000008;
    c.RA = 0x80070A8Cu;
    func_800710F8(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = memory.ReadU16(c.GP+1852);
    c.A1 = memory.ReadU32(c.V1);
    c.V0 = c.V0 << 4;
    memory.WriteU16(c.V1+1256, (ushort)c.V0);
    c.V0 = c.A1 & 0x2;
    // Flag bit 2 already set: the setup calls are skipped and only the write is repeated.
    if (c.V0 != 0x00000000)
    {
        c.A0 = 0x00000001;
    }
    else
    {
        c.A0 = 0x00000001;
        c.V0 = c.A1 | 0x2;
        memory.WriteU32(c.V1, c.V0);
        c.V0 = 0x00000003;
        memory.WriteU16(c.V1+1258, (ushort)c.V0);
        c.RA = 0x80070AC0u;
        func_8006F8F8(c, m);
        c.V0 = memory.ReadU32(c.GP+1848);
        // func_8006FA68 receives the sign-extended halfword at 1252 and 0.
        c.A0 = (uint)((short)memory.ReadU16(c.V0+1252));
        c.A1 = 0x00000000;
        c.RA = 0x80070AD4u;
        func_8006FA68(c, m);
        c.RA = 0x80070ADCu;
        func_8006FBF0(c, m);
        c.V0 = memory.ReadU32(c.GP+1848);
        c.A0 = memory.ReadU32(c.V0+8);
        c.A1 = memory.ReadU32(c.V0+4);
        c.A2 = 0x00001200;
        c.RA = 0x80070AF4u;
        // func_800234C4 receives the words at offsets 8 and 4 and the length 0x1200.
        func_800234C4(c, m);
    }
    c.A1 = 0x800C0000;
    c.A1 = c.A1 + 0x6538;
    c.A3 = 0x00000000;
    c.A0 = memory.ReadU16(c.GP+1852);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = c.A0 << 4;
    memory.WriteU16(c.V1+1256, (ushort)c.V0);
    c.V0 = 0x00001200;
    c.A0 = c.A0 << 20;
    memory.WriteU32(c.SP+16, c.V0);
    c.A2 = memory.ReadU32(c.V1+8);
    c.A0 = (uint)((int)c.A0 >> 16);
    c.RA = 0x80070B28u;
    // Arguments match the read in func_8007094C except for A2, which is the word at offset 8 here,
    // with the same 0x800C6538 address and 0x1200 stack argument.
    MemCardWriteFile(c, m);
    c.V1 = memory.ReadU32(c.GP+1848);
    c.V0 = 0x00000008;
    memory.WriteU16(c.V1+1254, (ushort)c.V0);
    c.RA = 0x80070D98u;
    func_8009B844(c,m);
    c.RA = memory.ReadU32(c.SP+36);
    c.S0 = memory.ReadU32(c.SP+32);
    c.SP = c.SP + 0x28;
}
}
