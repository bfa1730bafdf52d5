/*
 * Game-state routines that work on the register set in CpuContext and on memory through PSMemory,
 * following a fixed stack-frame pattern: each full routine lowers SP, saves RA and the S registers
 * it uses, and restores them before it returns. func_800116CC and func_80011B6C read a state byte
 * at offset 92 of the object whose pointer is stored at 528482304+164, and choose a branch from
 * that byte. func_800119AC fills that object's block at offset 144, and the later branches read
 * those fields back. The _dc methods, func_80011C08 and func_80011C2C each repeat one branch plus
 * its epilogue, so they can only be entered inside the 40-byte frame and saved registers of the
 * routine they repeat. Values that must outlive a call stay in S0-S2, and the object pointer is
 * reloaded from memory after calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Branches on the signed state byte at object+92. A value of 3 goes to L0, 7 to L1 and 11 to
    /// L3; 6 runs the counter section, and any other value goes straight to L4. S1 holds the fixed
    /// base, S0 the block pointer from object+144, and S2 the address 48 bytes past the word at
    /// object+12. All three stay in S registers across the calls; this routine saves them on entry
    /// and restores them at L4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800116CC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The frame is 40 bytes: S0, S1, S2 and RA go to SP+24, 28, 32 and 36. SP+16..21 is
        // scratch space for the three halfwords passed at L2.
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S1);
        // 528482304 is the fixed base kept in S1. The word at base+164 is the object pointer used
        // throughout.
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S2);
        a.WriteU32(c.SP + 24u, c.S0);
        c.V0 = a.ReadU32(c.A0 + 12u);
        // The byte is read as signed, so stored values 128-255 become negative. They pass the "<
        // 7" test, fail the ==3 check and end at L4.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.S0 = a.ReadU32(c.A0 + 144u);
        c.S2 = c.V0 + 48u;
        c.V0 = 6u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
        }
        else
        {
            // Below 7, only 3 has an action. Values of 7 and above are tested for 7 and 11.
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 != c.V0)
                {
                    goto L4;
                }
                goto L0;
            }
            c.V0 = 7u;
            if (c.V1 == c.V0)
            {
                c.V0 = 11u;
                goto L1;
            }
            c.V0 = 11u;
            if (c.V1 == c.V0)
            {
                c.V0 = 60u;
                goto L3;
            }
            c.V0 = 60u;
            goto L4;
        // The low 5 bits (0-31) of the func_800A43B8 result are stored at object+98. The object
        // pointer is reloaded because the call may change V1. func_80048548 is then called with
        // 125 and 1, and its result is saved at S0+44, where L1 reads it later.
        L0:
            c.RA = 2147555136u;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = 125u;
            c.A1 = 1u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = c.V0 & 31u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 2147555160u;
            MediEvil_game.func_80048548(c, m);
            a.WriteU32(c.S0 + 44u, c.V0);
            goto L4;
        // Three successive func_800A43B8 results, each cut to 0-255, fill the halfwords at S0+36,
        // +38 and +40. Bit 4 of object+80 is then set, func_8006820C receives the word L0 saved at
        // S0+44, and func_80048548 is called with 126 and 1.
        L1:
            c.RA = 2147555176u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 255u;
            a.WriteU16(c.S0 + 36u, (ushort)c.V0);
            c.RA = 2147555188u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 255u;
            a.WriteU16(c.S0 + 38u, (ushort)c.V0);
            c.RA = 2147555200u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = c.V0 & 255u;
            a.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 80u, c.V0);
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A1 = 1u;
            c.RA = 2147555240u;
            MediEvil_game.func_8006820C(c, m);
            c.A0 = 126u;
            c.A1 = 1u;
            c.RA = 2147555252u;
            MediEvil_game.func_80048548(c, m);
            goto L4;
        }
        // Only the state-6 path reaches this point. Halfword object+90 is set to 10000 each time,
        // and the counter word at S0+48 is incremented. A new value of 1 runs the first-pass flag
        // updates, 3 triggers a one-time setup, and any other value goes straight to L2.
        c.V0 = 10000u;
        a.WriteU16(c.A0 + 90u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 48u);
        c.V1 = c.V0 + 1u;
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            a.WriteU32(c.S0 + 48u, c.V1);
        }
        else
        {
            a.WriteU32(c.S0 + 48u, c.V1);
            // First pass only. The code walks object+116 → +4 → +32 → +20 to a byte array, clears
            // bit 0 of byte 4 and sets bit 0 of bytes 3, 2, 1 and 0. The chain is walked again
            // from base+164 before each byte, so every store uses freshly loaded pointers.
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 4u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 4u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 3u);
            c.V0 = c.V0 | 1u;
            a.WriteU8(c.V1 + 3u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            c.V0 = c.V0 | 1u;
            a.WriteU8(c.V1 + 2u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.V0 = c.V0 | 1u;
            a.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 | 1u;
            a.WriteU8(c.V1, (byte)c.V0);
            goto L2;
        }
        // V1 still holds the new counter here, so this block runs once, when the counter moves
        // from 2 to 3.
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            // A0 still holds the object pointer loaded at entry. Bits 1 and 4 of object+80 (mask
            // 18) and bit 15 of object+76 are set before the calls.
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU32(c.A0 + 76u);
            c.V0 = c.V0 | 18u;
            c.V1 = c.V1 | 32768u;
            a.WriteU32(c.A0 + 80u, c.V0);
            a.WriteU32(c.A0 + 76u, c.V1);
            c.RA = 2147555608u;
            MediEvil_game.func_8004BB74(c, m);
            c.A0 = 171u;
            c.A1 = 1u;
            c.RA = 2147555620u;
            MediEvil_game.func_80048548(c, m);
            c.A1 = 0u;
            c.A0 = a.ReadU32(c.S1 + 164u);
            c.A2 = c.A1;
            c.RA = 2147555636u;
            MediEvil_game.func_800361B4(c, m);
            // func_800361B4 was called with the object pointer and two zeros. A zero result skips
            // the store; otherwise its signed halfword at +16 is widened and written to word +4 of
            // the structure at object+148.
            c.A0 = c.V0;
            if (c.A0 != 0u)
            {
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V1 = a.ReadU32(c.V0 + 148u);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 16u);
                a.WriteU32(c.V1 + 4u, c.V0);
            }
        }
    // The counter word is copied to the address in S2. A three-halfword record at SP+16 is set to
    // (0, 0, counter*32), using the counter's low 16 bits; for example, a counter of 3 gives 96.
    // The record address and S0+52 go to func_800A7A3C as A0 and A1, and func_80046F04 runs after
    // it.
    L2:
        c.V0 = a.ReadU32(c.S0 + 48u);
        c.A0 = c.SP + 16u;
        a.WriteU32(c.S2, c.V0);
        a.WriteU16(c.SP + 16u, (ushort)0);
        a.WriteU16(c.SP + 18u, (ushort)0);
        c.V0 = a.ReadU16(c.S0 + 48u);
        c.A1 = c.S0 + 52u;
        c.V0 = c.V0 << 5;
        a.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.RA = 2147555712u;
        MediEvil_game.func_800A7A3C(c, m);
        c.RA = 2147555720u;
        MediEvil_game.func_80046F04(c, m);
        goto L4;
    // For state 11, V0 was set to 60 just before the jump, so object+98 becomes 60.
    L3:
        a.WriteU16(c.A0 + 98u, (ushort)c.V0);
    // Common exit: restores RA, S2, S1 and S0 from the frame and releases the 40 bytes. Every path
    // of the routine ends here.
    L4:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Repeats the L0 tail of func_800116CC from its store to +98 onward. It uses V0, V1, S0, A0
    /// and A1 as that path leaves them: the masked value, the object pointer, the block pointer,
    /// 125 and 1. It also pops the same 40-byte frame, so it is only valid inside that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011750_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        // RA gets the same fixed value as the matching call in func_800116CC.
        c.RA = 2147555160u;
        MediEvil_game.func_80048548(c, m);
        a.WriteU32(c.S0 + 44u, c.V0);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Repeats the first-pass flag updates of func_800116CC, starting once the chain walk has
    /// reached object+116 → +4 → +32 (V0 must hold that pointer). It then runs the L2 step and the
    /// epilogue, so S0, S1, S2 and the 40-byte frame must already be set up as in func_800116CC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 4u);
        c.V0 = c.V0 & 254u;
        a.WriteU8(c.V1 + 4u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 3u);
        c.V0 = c.V0 | 1u;
        a.WriteU8(c.V1 + 3u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 2u);
        c.V0 = c.V0 | 1u;
        a.WriteU8(c.V1 + 2u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1 + 1u);
        c.V0 = c.V0 | 1u;
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        c.V1 = a.ReadU32(c.V0 + 20u);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 | 1u;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = a.ReadU32(c.S0 + 48u);
        c.A0 = c.SP + 16u;
        a.WriteU32(c.S2, c.V0);
        a.WriteU16(c.SP + 16u, (ushort)0);
        a.WriteU16(c.SP + 18u, (ushort)0);
        c.V0 = a.ReadU16(c.S0 + 48u);
        c.A1 = c.S0 + 52u;
        c.V0 = c.V0 << 5;
        a.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.RA = 2147555712u;
        MediEvil_game.func_800A7A3C(c, m);
        c.RA = 2147555720u;
        MediEvil_game.func_80046F04(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Initialises the block at object+144, kept in S0, along with related object flags. The frame
    /// is 56 bytes, with RA, S1 and S0 at SP+48, 44 and 40. SP+16 and SP+20 carry extra call
    /// arguments, and SP+24..35 hold a three-word record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800119AC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.RA = 2147555776u;
        MediEvil_game.func_80047FC8(c, m);
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        // The chain object+116 → +8 → +20 → [0] leads to a record. Its halfword at +14 gets bits 1
        // and 3 (mask 10), and its word at +16 is loaded from the fixed address 2148466688-10560.
        // The chain is walked a second time because V0 and V1 were overwritten in between.
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V0 = a.ReadU32(c.V0 + 20u);
        c.V1 = a.ReadU32(c.V0);
        c.V0 = a.ReadU16(c.V1 + 14u);
        c.V0 = c.V0 | 10u;
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.A0 = 1u;
        c.V0 = a.ReadU32(c.V0 + 20u);
        c.V1 = 2148466688u;
        c.A2 = a.ReadU32(c.V0);
        c.V0 = a.ReadU32(c.V1 - 10560u);
        c.A1 = c.A0;
        a.WriteU32(c.A2 + 16u, c.V0);
        c.RA = 2147555880u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.S0 = a.ReadU32(c.V0 + 144u);
        // Initial block values: halfwords 0 and 2 are set to 2048, +522 to 300 and byte +524 to 1.
        // Case L6 of func_80011B6C later resets +522 to 300 and cycles +524.
        c.V0 = 2048u;
        a.WriteU16(c.S0, (ushort)c.V0);
        a.WriteU16(c.S0 + 2u, (ushort)c.V0);
        c.V0 = 300u;
        a.WriteU16(c.S0 + 522u, (ushort)c.V0);
        c.V0 = 1u;
        a.WriteU8(c.S0 + 524u, (byte)c.V0);
        c.RA = 2147555924u;
        func_8001247C(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.A0 = 0u;
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.A1 = a.ReadU32(c.V1 + 36u);
        // The bits of mask 2256 are set on object+80. Case L5 of func_80011B6C clears exactly
        // these bits, since its mask 4294965039 is the bitwise complement of 2256.
        c.V0 = c.V0 | 2256u;
        a.WriteU32(c.V1 + 80u, c.V0);
        // Three words are built at SP+24: object+36, object+40, and object+44 plus 800.
        // func_800361B4 is then called with A0=0, A1 pointing at these words, and A2=0.
        a.WriteU32(c.SP + 24u, c.A1);
        c.V0 = a.ReadU32(c.V1 + 40u);
        c.A2 = c.A0;
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        c.A1 = c.SP + 24u;
        c.V0 = c.V0 + 800u;
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147555984u;
        MediEvil_game.func_800361B4(c, m);
        // The halfword at +16 of the call result is copied to S0+476 and S0+116. Three sub-blocks
        // at S0+8, S0+164 and S0+320 are each given two leading halfwords and the address
        // object+36, stored 104 bytes in (at 112, 268 and 424). Each is then passed to
        // Dispatcher.Call at a fixed entry with A0 = the sub-block, A1 = 963 and A2 = 1. The first
        // and third sub-blocks also get the +476 halfword 108 bytes in.
        c.A0 = c.S0 + 8u;
        c.A1 = 963u;
        c.V1 = a.ReadU16(c.V0 + 16u);
        c.V0 = 1235u;
        a.WriteU16(c.S0 + 8u, (ushort)c.V0);
        c.V0 = 20u;
        a.WriteU16(c.S0 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.A2 = 1u;
        c.V0 = c.V0 + 36u;
        a.WriteU16(c.S0 + 476u, (ushort)c.V1);
        a.WriteU32(c.S0 + 112u, c.V0);
        a.WriteU16(c.S0 + 116u, (ushort)c.V1);
        c.RA = 2147556040u;
        Dispatcher.Call(c, m, 2147575324u);
        c.A0 = c.S0 + 164u;
        c.A1 = 963u;
        c.A2 = 1u;
        c.V0 = 1920u;
        a.WriteU16(c.S0 + 164u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V1 = 21u;
        a.WriteU16(c.S0 + 166u, (ushort)c.V1);
        c.V0 = c.V0 + 36u;
        a.WriteU32(c.S0 + 268u, c.V0);
        c.RA = 2147556084u;
        Dispatcher.Call(c, m, 2147575324u);
        c.A0 = c.S0 + 320u;
        c.A1 = 963u;
        c.A2 = 1u;
        c.V0 = 211u;
        a.WriteU16(c.S0 + 320u, (ushort)c.V0);
        c.V0 = 100u;
        a.WriteU16(c.S0 + 322u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU16(c.S0 + 476u);
        c.V0 = c.V0 + 36u;
        a.WriteU32(c.S0 + 424u, c.V0);
        a.WriteU16(c.S0 + 428u, (ushort)c.V1);
        c.RA = 2147556136u;
        Dispatcher.Call(c, m, 2147575324u);
        // func_80043434 receives 126 and 0, the low halfwords of object+36 and +40 in A2 and A3,
        // and the object+44 halfword and a zero in SP+16 and SP+20. The result of func_800434EC is
        // stored at S0+480, where case L6 of func_80011B6C reads it.
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.A0 = 126u;
        c.A2 = a.ReadU16(c.V0 + 36u);
        c.A3 = a.ReadU16(c.V0 + 40u);
        c.V0 = a.ReadU16(c.V0 + 44u);
        c.A1 = 0u;
        a.WriteU32(c.SP + 20u, 0u);
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147556172u;
        MediEvil_game.func_80043434(c, m);
        c.RA = 2147556180u;
        MediEvil_game.func_800434EC(c, m);
        a.WriteU32(c.S0 + 480u, c.V0);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Chooses an action from the unsigned state byte at object+92, using a table of 22 words at
    /// 2147549184+144 in which byte b selects entry b-1. Subtracting 1 and sign-extending from 8
    /// bits turns 0 into -1 and 129-255 into negatives, which the unsigned "&lt; 22" test rejects,
    /// so only 1-22 index the table. Rejected values skip to L7. Known entries jump to labels; any
    /// other entry runs through Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011B6C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        // A 40-byte frame saves RA at SP+36 and S0 at SP+32. SP+16..27 hold the three-word record
        // passed to func_80012B08.
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU8(c.V1 + 92u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.V0 = c.V0 - 1u;
        c.V0 = c.V0 << 24;
        c.A0 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)(c.A0 < 22u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147549184u;
        }
        else
        {
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 144u;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            uint jumpAddr = c.V0;
            // The address comparisons form a binary search over eight known entries. Entry
            // 2147556748 leads straight to L7 and does nothing.
            if (jumpAddr <= 2147556552u)
            {
                if (jumpAddr <= 2147556360u)
                {
                    if (jumpAddr == 2147556284u)
                    {
                        goto L0;
                    }
                    else if (jumpAddr == 2147556360u)
                    {
                        goto L1;
                    }
                }
                else
                {
                    if (jumpAddr == 2147556396u)
                    {
                        goto L2;
                    }
                    else if (jumpAddr == 2147556552u)
                    {
                        goto L3;
                    }
                }
            }
            else if (jumpAddr <= 2147556616u)
            {
                if (jumpAddr == 2147556596u)
                {
                    goto L4;
                }
                else if (jumpAddr == 2147556616u)
                {
                    goto L5;
                }
            }
            else
            {
                if (jumpAddr == 2147556668u)
                {
                    goto L6;
                }
                else if (jumpAddr == 2147556748u)
                {
                    goto L7;
                }
            }
            Dispatcher.Call(c, m, c.V0);
            return;

        // Stores (the func_800A43B8 result mod 120) + 60 at object+98. The quotient q is the high
        // word of the product with 2290614272|34953, plus the value, shifted right by 6 and
        // corrected by the sign bit; then q*15*8 = 120q is subtracted. For example, 250 gives q =
        // 2, a remainder of 10, and 70 stored. Non-negative inputs give 60-179.
        L0:
            c.RA = 2147556292u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            long temp = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(temp);
            c.HI = (uint)(temp >> 32);
            c.A1 = 528482304u;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 6);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.A1 + 164u);
            c.V0 = c.V0 + 60u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto L7;

        // Passes func_80012B08 the address 36 bytes past the word at +1328 of the structure
        // pointed to by the word at 2148466688-9412, with A1 = 0.
        L1:
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.A1 = 0u;
            c.A0 = c.A0 + 36u;
            c.RA = 2147556388u;
            func_80012B08(c, m);
            goto L7;

        // After func_80012F2C, reads the two signed halfwords of the 4-byte table entry at
        // 2148401152+4576 selected by the low 12 bits of S0+2. Each is scaled by 45/256: x*3*16 -
        // x*3 = 45x, then an arithmetic shift by 8. The record becomes (first - 21257, word
        // object+40, second + 20387), passed with A1 = 1. For example, an entry of 4096 scales to
        // 720, giving -20537.
        L2:
            c.RA = 2147556404u;
            func_80012F2C(c, m);
            c.A1 = 2148401152u;
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.A1 = c.A1 + 4576u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 - 21257u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.A0 = c.SP + 16u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.A1 = 1u;
            c.V1 = c.V0 << ((int)c.A1 & 31);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V0 = c.V0 + 20387u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147556544u;
            func_80012B08(c, m);
            goto L7;

        // Uses the L2 record layout with no table contribution: 4294946039 is -21257 as a signed
        // word. The middle word is the signed halfword at S0+476 set by func_800119AC, and A1 = 0.
        L3:
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.V0 = 4294946039u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 476u);
            c.V0 = 20387u;
            a.WriteU32(c.SP + 24u, c.V0);
            a.WriteU32(c.SP + 20u, c.V1);
            c.RA = 2147556588u;
            func_80012B08(c, m);
            goto L7;

        // Sets object+98 to 60.
        L4:
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 60u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            goto L7;

        // Sets object+98 to 60, clears the 2256 bits of object+80 (4294965039 is their
        // complement), and then calls func_80048548 with 123 and 1.
        L5:
            c.A0 = 123u;
            c.A1 = 1u;
            c.V0 = 528482304u;
            c.A2 = a.ReadU32(c.V0 + 164u);
            c.V0 = 60u;
            a.WriteU16(c.A2 + 98u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A2 + 80u);
            c.V1 = 4294965039u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A2 + 80u, c.V0);
            c.RA = 2147556660u;
            MediEvil_game.func_80048548(c, m);
            goto L7;

        // Resets S0+522 to 300 and cycles the byte at S0+524 through 0, 1, 2. The old byte plus 13
        // is written to word +20 of the structure at (S0+480)+144. The incremented byte is then
        // reduced mod 3, using the high word of its product with 2863267840|43691, shifted right
        // by 1, as the quotient. For example, byte 2 writes 15, and the incremented 3 becomes 0.
        L6:
            c.V1 = a.ReadU32(c.S0 + 480u);
            c.V0 = 300u;
            a.WriteU16(c.S0 + 522u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S0 + 524u);
            c.A0 = a.ReadU32(c.V1 + 144u);
            c.V1 = c.V0 + 1u;
            c.V0 = c.V0 & 255u;
            c.V0 = c.V0 + 13u;
            a.WriteU8(c.S0 + 524u, (byte)c.V1);
            a.WriteU32(c.A0 + 20u, c.V0);
            c.A0 = a.ReadU8(c.S0 + 524u);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            ulong tempU = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)(tempU);
            c.HI = (uint)(tempU >> 32);
            c.A3 = c.HI;
            c.V1 = c.A3 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            a.WriteU8(c.S0 + 524u, (byte)c.A0);
        }
    // Common exit: restores RA and S0 and releases the 40-byte frame.
    L7:
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Performs the same steps as case L0 of func_80011B6C, followed by its epilogue. It builds no
    /// frame, so it must be entered with SP already lowered by 40 and RA and S0 saved at SP+36 and
    /// SP+32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011BBC_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147556292u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        long temp = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(temp);
        c.HI = (uint)(temp >> 32);
        c.A1 = 528482304u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 6);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.A1 + 164u);
        c.V0 = c.V0 + 60u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Performs the same steps as case L1 of func_80011B6C, followed by its epilogue, with the same
    /// frame requirement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C08(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.A1 = 0u;
        c.A0 = c.A0 + 36u;
        c.RA = 2147556388u;
        func_80012B08(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Performs the same steps as case L2 of func_80011B6C, followed by its epilogue. S0 must hold
    /// the block pointer from object+144 as loaded at that routine's entry, and the frame must
    /// already exist.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C2C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147556404u;
        func_80012F2C(c, m);
        c.A1 = 2148401152u;
        c.V0 = a.ReadU16(c.S0 + 2u);
        c.A1 = c.A1 + 4576u;
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)(short)a.ReadU16(c.V0);
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 8);
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.V0 = c.V0 - 21257u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU16(c.S0 + 2u);
        c.A0 = c.SP + 16u;
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
        c.A1 = 1u;
        c.V1 = c.V0 << ((int)c.A1 & 31);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 8);
        c.V0 = c.V0 + 20387u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147556544u;
        func_80012B08(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
}
