/*
 * Four routines set up and update the object whose pointer sits at offset 0xa4 of a fixed base
 * address. They use the register context c and memory m in MIPS convention: arguments in A0–A3,
 * result in V0, and S0–S2 and RA saved in a stack frame under SP. func_80011CAC prepares the
 * object: it sets the counter at +0 of its +0x90 record to 1, clears the halfword at +0x62, copies
 * a 16-byte table entry into its +8 block and fills its +0x8c block. func_80011DB8 runs the same
 * trailing steps starting from registers already loaded. func_800117F4 and func_80011A3C advance
 * the counter, transform a vector, wrap an angle and write positions from a word table, sharing
 * all state only through memory.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Returns 0 in V0 on every path. A3 must point at the caller's object. Bit 0x200 of the word
    /// at +0x28 of its +0xc block decides whether func_80048DB8 may first veto the update. A
    /// nonzero result calls func_80046D74(11, 1) and skips everything below. Otherwise it runs the
    /// same update as func_80011A3C on the record at A3+0x90, while the later steps take the object
    /// from the fixed base rather than from A3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800117F4_ps(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is not a PSMemory, so these routines need
        // that concrete memory type.
        PSMemory a = (PSMemory)m;
        // Set when func_80048DB8 vetoes the update; the epilogue still runs so the saved registers
        // are restored.
        bool earlyExit = false;
        a.WriteU32((c.SP+0x58u), c.S2);
        a.WriteU32((c.SP+0x54u), c.S1);
        a.WriteU32((c.SP+0x50u), c.S0);
        c.V0 = a.ReadU32((c.A3+0xcu));
        c.V0 = a.ReadU32((c.V0+0x28u));
        // S2 is callee-saved, so the record pointer survives every call below.
        c.S2 = a.ReadU32((c.A3+0x90u));
        c.V0 = c.V0 & 512u;
        if (c.V0 == 0)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            // func_80048DB8 gets A1 = (word at A3+0x8c)+40, A2 = A3+16 and A3 = A3+36; A3 is
            // overwritten here, which is why S2 was loaded first.
            c.A1 = a.ReadU32((c.A3+0x8cu));
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147555376u;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 == 0)
            {
                c.A0 = 11u;
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147555392u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                earlyExit = true;
            }
        }
        if (!earlyExit)
        {
            // The word at +0 of the record is a counter advanced by the step at +4 only while it
            // is signed below 0x1200 (4608). For example, 4600 with step 16 becomes 4616 once, and
            // after that func_80046D74(11, 1) is called instead. Negative values also pass the
            // signed test.
            c.V1 = a.ReadU32(c.S2);
            c.V0 = ((int)c.V1 < 0x1200) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32((c.S2+0x4u));
                c.V0 = c.V1 + c.V0;
                a.WriteU32(c.S2, c.V0);
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147555452u;
                MediEvil_game.func_80046D74(c, m);
            }
            // S1 holds the fixed base, and the object pointer at base+0xa4 is read again after
            // each call instead of being kept in a register.
            c.S1 = 528482304u;
            c.S0 = c.SP + 48u;
            c.A0 = a.ReadU32((c.S1+0xa4u));
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 2147555476u;
            // func_800A45E8 is given the object's +16 block and the buffer at SP+48, which is
            // passed again as A0 to func_800A65F8 below.
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = a.ReadU32((c.S1+0xa4u));
            c.V0 = a.ReadU32((c.V1+0x80u));
            c.V0 = a.ReadU32((c.V0+0x48u));
            // The words at +0x48, +0x4c and +0x50 of the object's +0x80 block are each shifted
            // right by 8 with sign kept and stored as a vector at SP+0x20..0x28; for example,
            // 0x1280 becomes 0x12 and -256 becomes -1.
            c.V0 = (uint)(((int)c.V0) >> 8);
            a.WriteU32((c.SP+0x20u), c.V0);
            c.V0 = a.ReadU32((c.V1+0x80u));
            c.V0 = a.ReadU32((c.V0+0x4cu));
            c.A0 = c.S0;
            c.V0 = (uint)(((int)c.V0) >> 8);
            a.WriteU32((c.SP+0x24u), c.V0);
            c.V0 = a.ReadU32((c.V1+0x80u));
            c.A1 = c.SP + 32u;
            c.V0 = a.ReadU32((c.V0+0x50u));
            c.A2 = c.A1;
            c.V0 = (uint)(((int)c.V0) >> 8);
            a.WriteU32((c.SP+0x28u), c.V0);
            c.RA = 2147555560u;
            // A1 and A2 both point at the vector, so func_800A65F8 gets the same buffer as input
            // and output; its third element is read back from SP+0x28.
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = a.ReadU32((c.SP+0x28u));
            c.V1 = a.ReadU16((c.S2+0x28u));
            c.A1 = a.ReadU32((c.S1+0xa4u));
            // The angle halfword at record+0x28 moves by (-z) >> 4 and wraps into 0..4095; for
            // example, z = 160 with angle 5 gives 5 - 10 = -5, masked to 4091.
            c.V0 = 0u - c.V0;
            c.V0 = (uint)(((int)c.V0) >> 4);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 4095u;
            a.WriteU16((c.S2+0x28u), (ushort)(c.V1));
            c.V0 = a.ReadU32((c.A1+0x80u));
            // A2 is the base of a word table at a fixed address used by the three lookups below,
            // which are selected by the signed halfword h at object+0x62.
            c.A2 = 2148401152u;
            c.V0 = a.ReadU16((c.V0+0x42u));
            c.A2 = c.A2 - 11048u;
            a.WriteU16((c.S2+0x2au), (ushort)(c.V0));
            // First index: (-h << 5) & 224 is a byte offset of 32 × ((-h) & 7), so h = 1 gives 224
            // (word 56) and h = 0 gives 0. The table word shifted right by 5 is added to the
            // counter and stored at SP+0x10.
            c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
            c.A0 = c.S2 + 40u;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 224u;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.SP+0x10u), c.V1);
            // The second and third indices are ((-h × 8) + 17) & 63 and ((-h × 8) + 33) & 63
            // words, times 4 for bytes. For h = 1 these are words 9 and 25, and for h = 0 words 17
            // and 33. The sums go to SP+0x14 and SP+0x18, completing a three-word vector at
            // SP+0x10.
            c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
            c.S0 = c.S2 + 8u;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 17u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.SP+0x14u), c.V1);
            c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
            c.A1 = c.S0;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 33u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.SP+0x18u), c.V1);
            c.RA = 2147555764u;
            // func_800A7C4C gets A0 = record+40, the angle halfwords, and A1 = record+8;
            // func_800A8C80 then gets record+8 and the vector at SP+16.
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 2147555776u;
            MediEvil_game.func_800A8C80(c, m);
            // The object's words at +0x24..+0x2c are copied into record+0x1c..+0x24, and the
            // middle one is then lowered by (counter × 35) >> 11.
            c.A0 = a.ReadU32((c.S1+0xa4u));
            c.V1 = a.ReadU32(c.S2);
            c.V0 = a.ReadU32((c.A0+0x24u));
            a.WriteU32((c.S2+0x1cu), c.V0);
            c.V0 = a.ReadU32((c.A0+0x28u));
            a.WriteU32((c.S2+0x20u), c.V0);
            c.V0 = a.ReadU32((c.A0+0x2cu));
            a.WriteU32((c.S2+0x24u), c.V0);
            // Shift-and-add form of counter × 35: ((v << 3) + v) << 2 is 36v, minus v; for
            // example, counter 2048 gives 71680 >> 11 = 35.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32((c.S2+0x20u));
            c.V0 = (uint)(((int)c.V0) >> 11);
            c.V1 = c.V1 - c.V0;
            a.WriteU32((c.S2+0x20u), c.V1);
            // Sets bits 0x1001 in the first word of the object's +0x80 block; V0 = 0 is the return
            // value.
            c.A0 = a.ReadU32((c.A0+0x80u));
            c.V1 = a.ReadU32(c.A0);
            c.V0 = 0u;
            c.V1 = c.V1 | 4097u;
            a.WriteU32(c.A0, c.V1);
        }
        c.RA = a.ReadU32((c.SP+0x5cu));
        c.S2 = a.ReadU32((c.SP+0x58u));
        c.S1 = a.ReadU32((c.SP+0x54u));
        c.S0 = a.ReadU32((c.SP+0x50u));
        c.SP = c.SP + 96u;
    }
    
    /// <summary>
    /// Per-call update of the object at base+0xa4, with no veto check. It runs the counter, vector,
    /// angle and position steps of func_800117F4 on the +0x90 record and then refreshes the +0x8c
    /// block. Returns 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011A3C_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32((c.V0+0xa4u));
        // The 104-byte frame holds RA and S2..S0 at +0x64..+0x58, the func_800A45E8 buffer at +56,
        // the shifted vector at +0x28..+0x30 and the table sums at +0x18..+0x20. The +0x10 slot is
        // left for a fifth call argument.
        c.SP = c.SP - 104u;
        a.WriteU32((c.SP+0x64u), c.RA);
        a.WriteU32((c.SP+0x60u), c.S2);
        a.WriteU32((c.SP+0x5cu), c.S1);
        a.WriteU32((c.SP+0x58u), c.S0);
        c.S1 = a.ReadU32((c.V0+0x90u));
        c.V1 = a.ReadU32(c.S1);
        // Same counter rule as func_800117F4: the counter advances while signed below 0x1200,
        // otherwise func_80046D74(11, 1) is called.
        c.V0 = ((int)c.V1 < 0x1200) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU32((c.S1+0x4u));
            c.V0 = c.V1 + c.V0;
            a.WriteU32(c.S1, c.V0);
        }
        else
        {
            c.A0 = 11u;
            c.A1 = 1u;
            c.RA = 2147555988u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.S2 = 528482304u;
        c.S0 = c.SP + 56u;
        c.A0 = a.ReadU32((c.S2+0xa4u));
        c.A1 = c.S0;
        c.A0 = c.A0 + 16u;
        c.RA = 2147556012u;
        MediEvil_game.func_800A45E8(c, m);
        c.V1 = a.ReadU32((c.S2+0xa4u));
        c.V0 = a.ReadU32((c.V1+0x80u));
        c.V0 = a.ReadU32((c.V0+0x48u));
        c.V0 = (uint)(((int)c.V0) >> 8);
        a.WriteU32((c.SP+0x28u), c.V0);
        c.V0 = a.ReadU32((c.V1+0x80u));
        c.V0 = a.ReadU32((c.V0+0x4cu));
        c.A0 = c.S0;
        c.V0 = (uint)(((int)c.V0) >> 8);
        a.WriteU32((c.SP+0x2cu), c.V0);
        c.V0 = a.ReadU32((c.V1+0x80u));
        c.A1 = c.SP + 40u;
        c.V0 = a.ReadU32((c.V0+0x50u));
        c.A2 = c.A1;
        c.V0 = (uint)(((int)c.V0) >> 8);
        a.WriteU32((c.SP+0x30u), c.V0);
        c.RA = 2147556096u;
        MediEvil_game.func_800A65F8(c, m);
        c.V0 = a.ReadU32((c.SP+0x30u));
        c.V1 = a.ReadU16((c.S1+0x28u));
        c.A1 = a.ReadU32((c.S2+0xa4u));
        // The angle wrap and the three table lookups below match func_800117F4, with S1 as the
        // record and stack slots 8 bytes higher.
        c.V0 = 0u - c.V0;
        c.V0 = (uint)(((int)c.V0) >> 4);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 4095u;
        a.WriteU16((c.S1+0x28u), (ushort)(c.V1));
        c.V0 = a.ReadU32((c.A1+0x80u));
        c.A2 = 2148401152u;
        c.V0 = a.ReadU16((c.V0+0x42u));
        c.A2 = c.A2 - 11048u;
        a.WriteU16((c.S1+0x2au), (ushort)(c.V0));
        c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
        c.A0 = c.S1 + 40u;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 & 224u;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(((int)c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32((c.SP+0x18u), c.V1);
        c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
        c.S0 = c.S1 + 8u;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 17u;
        c.V0 = c.V0 & 63u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(((int)c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32((c.SP+0x1cu), c.V1);
        c.V0 = (uint)((short)a.ReadU16((c.A1+0x62u)));
        c.A1 = c.S0;
        c.V0 = 0u - c.V0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 33u;
        c.V0 = c.V0 & 63u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1);
        c.V0 = (uint)(((int)c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32((c.SP+0x20u), c.V1);
        c.RA = 2147556300u;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 24u;
        c.RA = 2147556312u;
        MediEvil_game.func_800A8C80(c, m);
        c.A1 = a.ReadU32((c.S2+0xa4u));
        c.V1 = a.ReadU32(c.S1);
        c.V0 = a.ReadU32((c.A1+0x24u));
        a.WriteU32((c.S1+0x1cu), c.V0);
        c.V0 = a.ReadU32((c.A1+0x28u));
        a.WriteU32((c.S1+0x20u), c.V0);
        c.V0 = a.ReadU32((c.A1+0x2cu));
        a.WriteU32((c.S1+0x24u), c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32((c.S1+0x20u));
        c.V0 = (uint)(((int)c.V0) >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32((c.S1+0x20u), c.V1);
        // The word at +0x18 of the object's +0x8c block picks the call: nonzero calls
        // func_8004A2E0, zero calls func_8004A62C. Either call's V0 is written back to +0x18, so
        // each result picks the branch for the next update. func_80011CAC clears this word, so the
        // first update after it takes the func_8004A62C path.
        c.A3 = a.ReadU32((c.A1+0x8cu));
        c.V0 = a.ReadU32((c.A3+0x18u));
        if (c.V0 != 0)
        {
            c.A0 = 2148401152u;
            c.A0 = c.A0 + 4144u;
            c.A2 = 0u;
            // func_8004A2E0 gets a fixed address in A0, the word at +0x70 of the +8 block in A1, 0
            // in A2, the +0x8c block +28 in A3, and 4097 in the SP+0x10 argument slot.
            c.V1 = a.ReadU32((c.A1+0x8u));
            c.V0 = 4097u;
            a.WriteU32((c.SP+0x10u), c.V0);
            c.A1 = a.ReadU32((c.V1+0x70u));
            c.A3 = c.A3 + 28u;
            c.RA = 2147556476u;
            MediEvil_game.func_8004A2E0(c, m);
        }
        else
        {
            c.A0 = 2148401152u;
            c.V0 = a.ReadU32((c.A1+0x8u));
            c.V1 = a.ReadU32((c.A1+0x80u));
            c.A0 = a.ReadU8((c.V0+0x5bu));
            // func_8004A62C gets byte +0x5b of the +8 block, the signed halfword at +0x42 of the
            // +0x80 block, and the +0x8c block +28.
            c.A1 = (uint)((short)a.ReadU16((c.V1+0x42u)));
            c.A2 = c.A3 + 28u;
            c.RA = 2147556436u;
            MediEvil_game.func_8004A62C(c, m);
        }
        // The object is read again from the fixed base because A1 and A3 are not preserved across
        // calls.
        c.V1 = a.ReadU32((c.S2+0xa4u));
        c.V1 = a.ReadU32((c.V1+0x8cu));
        a.WriteU32((c.V1+0x18u), c.V0);
        c.RA = a.ReadU32((c.SP+0x64u));
        c.S2 = a.ReadU32((c.SP+0x60u));
        c.S1 = a.ReadU32((c.SP+0x5cu));
        c.S0 = a.ReadU32((c.SP+0x58u));
        c.V0 = 0u;
        c.SP = c.SP + 104u;
    }
    
    /// <summary>
    /// Prepares the object at base+0xa4 for the update routines and keeps S1 = its +8 block and S2
    /// = its +0x90 record across calls. When byte +6 of its +0xc block is zero, it also runs a step
    /// through func_800472F8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011CAC_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32((c.SP+0x10u), c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32((c.S0+0xa4u));
        a.WriteU32((c.SP+0x1cu), c.RA);
        a.WriteU32((c.SP+0x18u), c.S2);
        a.WriteU32((c.SP+0x14u), c.S1);
        c.S2 = a.ReadU32((c.V0+0x90u));
        c.S1 = a.ReadU32((c.V0+0x8u));
        c.RA = 2147556568u;
        // func_80047FC8 runs before any field is written, and its V0 is not used.
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = a.ReadU32((c.S0+0xa4u));
        c.V0 = a.ReadU32((c.V0+0xcu));
        c.V0 = a.ReadU32((c.V0+0x28u));
        // Same 0x200 bit test as func_800117F4; the A0 value passed to func_80046D74 with A1 = 1
        // depends on it.
        c.V0 = c.V0 & 512u;
        if (c.V0 == 0)
        {
            c.A0 = 13u;
        }
        else
        {
            c.A0 = 13u;
            c.A0 = 1u;
        }
        c.A1 = 1u;
        c.RA = 2147556616u;
        MediEvil_game.func_80046D74(c, m);
        c.A1 = 11u;
        c.S0 = 528482304u;
        c.A0 = a.ReadU32((c.S0+0xa4u));
        c.A2 = 0u;
        // Clearing object+0x62 makes h = 0 for the update routines' table lookups, which then use
        // words 0, 17 and 33.
        a.WriteU16((c.A0+0x62u), (ushort)(0u));
        c.RA = 2147556640u;
        // func_8003B27C(object, 11, 0) returns a value kept at record+0xc, and the counter at
        // record+0 is then set to 1.
        MediEvil_game.func_8003B27C(c, m);
        a.WriteU32((c.S2+0xcu), c.V0);
        c.V0 = 1u;
        c.A0 = a.ReadU32((c.S0+0xa4u));
        c.A1 = 2147614720u;
        a.WriteU32(c.S2, c.V0);
        c.V0 = a.ReadU32((c.A0+0xcu));
        // A1 is the base of a table of 16-byte entries indexed by byte +6 of the +0xc block, so
        // index 3 selects table+48. Entry word +0 goes to +0x64 of the +8 block, word +4 to +0x6c,
        // halfword +8 to +0x28, halfword +0xa zero-extended to word +0x34, and word +0xc to +0x30.
        c.A1 = c.A1 - 17444u;
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32(c.V0);
        a.WriteU32((c.V1+0x64u), c.V0);
        c.V0 = a.ReadU32((c.A0+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32((c.V0+0x4u));
        a.WriteU32((c.V1+0x6cu), c.V0);
        c.V0 = a.ReadU32((c.A0+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU16((c.V0+0x8u));
        a.WriteU16((c.V1+0x28u), (ushort)(c.V0));
        c.V0 = a.ReadU32((c.A0+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU16((c.V0+0xau));
        a.WriteU32((c.V1+0x34u), c.V0);
        c.V0 = a.ReadU32((c.A0+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32((c.V0+0xcu));
        a.WriteU32((c.V1+0x30u), c.V0);
        c.V0 = a.ReadU32((c.A0+0x8cu));
        // Clears words +0x18, +4 and +0 of the +0x8c block; +0x18 is the selector func_80011A3C
        // tests.
        a.WriteU32((c.V0+0x18u), 0u);
        c.V0 = a.ReadU32((c.A0+0x8cu));
        a.WriteU32((c.V0+0x4u), 0u);
        a.WriteU32(c.V0, 0u);
        c.A1 = a.ReadU32((c.A0+0x8cu));
        c.A0 = a.ReadU8((c.S1+0x5bu));
        c.A1 = c.A1 + 28u;
        c.RA = 2147556884u;
        // func_80068788 gets byte +0x5b of the +8 block and the +0x8c block +28.
        MediEvil_game.func_80068788(c, m);
        // The +0x8c block then gets 32 at +0x28, 0 at +0x2c, the +0x64 word just copied at +0x30,
        // and 62500 at +0x34, followed by the values below through +0x44.
        c.A2 = a.ReadU32((c.S0+0xa4u));
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = 32u;
        a.WriteU32((c.V1+0x28u), c.V0);
        c.V0 = a.ReadU32((c.A2+0x8cu));
        c.A1 = 2148401152u;
        a.WriteU32((c.V0+0x2cu), 0u);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = a.ReadU32((c.S1+0x64u));
        c.A1 = c.A1 + 4576u;
        a.WriteU32((c.V1+0x30u), c.V0);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = 62500u;
        a.WriteU32((c.V1+0x34u), c.V0);
        c.V1 = a.ReadU16((c.S1+0x5eu));
        c.V0 = a.ReadU16((c.S1+0x60u));
        // Each halfword h at +0x5e and +0x60 becomes a byte offset (h << 1) & 16380, which clears
        // the low index bit; for example, h = 5 gives offset 8, halfword 4. The +0x60 entry fills
        // the upper 16 bits of +0x38 and the +0x5e entry the lower 16 bits.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 2359296u;
        a.WriteU32((c.V1+0x38u), c.V0);
        c.V0 = a.ReadU16((c.S1+0x62u));
        c.V1 = a.ReadU32((c.A2+0x8cu));
        // The halfword at +0x62 of the +8 block is ORed with 2359296, setting bits 18 and 21 of
        // the word stored at +0x3c.
        c.V0 = c.V0 | c.A0;
        a.WriteU32((c.V1+0x3cu), c.V0);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = a.ReadU8((c.S1+0x5au));
        a.WriteU32((c.V1+0x40u), c.V0);
        c.V0 = a.ReadU32((c.A2+0x8cu));
        a.WriteU32((c.V0+0x44u), 0u);
        c.V0 = a.ReadU32((c.A2+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        // Only when byte +6 of the +0xc block is zero: a byte at a fixed address becomes 4 if a
        // fixed word equals 9, otherwise 17. Then func_800472F8(1, address two bytes below that
        // byte, 1) runs.
        if (c.V0 != 0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32((c.V0-4564u));
            c.V0 = 9u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2147614720u;
                c.V0 = 17u;
            }
            else
            {
                c.V1 = 2147614720u;
                c.V0 = 4u;
            }
            a.WriteU8(c.V1 - 17394u, (byte)(c.V0));
            c.A0 = 1u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 17396u;
            c.A2 = c.A0;
            c.RA = 2147557124u;
            MediEvil_game.func_800472F8(c, m);
            // The object is read again after the call; its +0x3c pointer is stored at record+0x10,
            // and bit 0x40 is set in the word at +0x4c of the object it points to.
            c.V0 = 528482304u;
            c.V0 = a.ReadU32((c.V0+0xa4u));
            c.V1 = a.ReadU32((c.V0+0x3cu));
            a.WriteU32((c.S2+0x10u), c.V1);
            c.V0 = a.ReadU32((c.V1+0x4cu));
            c.V0 = c.V0 | 64u;
            a.WriteU32((c.V1+0x4cu), c.V0);
        }
        c.RA = a.ReadU32((c.SP+0x1cu));
        c.S2 = a.ReadU32((c.SP+0x18u));
        c.S1 = a.ReadU32((c.SP+0x14u));
        c.S0 = a.ReadU32((c.SP+0x10u));
        c.SP = c.SP + 32u;
    }
    
    /// <summary>
    /// Repeats the tail of func_80011CAC from the copy of the entry halfword at +0xa onward, so it
    /// needs that routine's register state on entry. V0 must hold the entry address, V1 the +8
    /// block, A0 the object, A1 the table base, S0 the fixed base, and S1 and S2 the +8 block and
    /// +0x90 record. SP must point at a 32-byte frame holding RA and S2..S0 at +0x1c..+0x10, which
    /// it reloads and pops.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011DB8_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU16((c.V0+0xau));
        a.WriteU32((c.V1+0x34u), c.V0);
        c.V0 = a.ReadU32((c.A0+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        c.V1 = a.ReadU32((c.A0+0x8u));
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32((c.V0+0xcu));
        a.WriteU32((c.V1+0x30u), c.V0);
        c.V0 = a.ReadU32((c.A0+0x8cu));
        a.WriteU32((c.V0+0x18u), 0u);
        c.V0 = a.ReadU32((c.A0+0x8cu));
        a.WriteU32((c.V0+0x4u), 0u);
        a.WriteU32(c.V0, 0u);
        c.A1 = a.ReadU32((c.A0+0x8cu));
        c.A0 = a.ReadU8((c.S1+0x5bu));
        c.A1 = c.A1 + 28u;
        c.RA = 2147556884u;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32((c.S0+0xa4u));
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = 32u;
        a.WriteU32((c.V1+0x28u), c.V0);
        c.V0 = a.ReadU32((c.A2+0x8cu));
        c.A1 = 2148401152u;
        a.WriteU32((c.V0+0x2cu), 0u);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = a.ReadU32((c.S1+0x64u));
        c.A1 = c.A1 + 4576u;
        a.WriteU32((c.V1+0x30u), c.V0);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = 62500u;
        a.WriteU32((c.V1+0x34u), c.V0);
        c.V1 = a.ReadU16((c.S1+0x5eu));
        c.V0 = a.ReadU16((c.S1+0x60u));
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 2359296u;
        a.WriteU32((c.V1+0x38u), c.V0);
        c.V0 = a.ReadU16((c.S1+0x62u));
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = c.V0 | c.A0;
        a.WriteU32((c.V1+0x3cu), c.V0);
        c.V1 = a.ReadU32((c.A2+0x8cu));
        c.V0 = a.ReadU8((c.S1+0x5au));
        a.WriteU32((c.V1+0x40u), c.V0);
        c.V0 = a.ReadU32((c.A2+0x8cu));
        a.WriteU32((c.V0+0x44u), 0u);
        c.V0 = a.ReadU32((c.A2+0xcu));
        c.V0 = a.ReadU8((c.V0+0x6u));
        // Same zero test on byte +6 and the same fixed-byte and func_800472F8 step as
        // func_80011CAC.
        if (c.V0 != 0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32((c.V0-4564u));
            c.V0 = 9u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2147614720u;
                c.V0 = 17u;
            }
            else
            {
                c.V1 = 2147614720u;
                c.V0 = 4u;
            }
            a.WriteU8(c.V1 - 17394u, (byte)(c.V0));
            c.A0 = 1u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 17396u;
            c.A2 = c.A0;
            c.RA = 2147557124u;
            MediEvil_game.func_800472F8(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32((c.V0+0xa4u));
            c.V1 = a.ReadU32((c.V0+0x3cu));
            a.WriteU32((c.S2+0x10u), c.V1);
            c.V0 = a.ReadU32((c.V1+0x4cu));
            c.V0 = c.V0 | 64u;
            a.WriteU32((c.V1+0x4cu), c.V0);
        }
        c.RA = a.ReadU32((c.SP+0x1cu));
        c.S2 = a.ReadU32((c.SP+0x18u));
        c.S1 = a.ReadU32((c.SP+0x14u));
        c.S0 = a.ReadU32((c.SP+0x10u));
        c.SP = c.SP + 32u;
    }
    
}
