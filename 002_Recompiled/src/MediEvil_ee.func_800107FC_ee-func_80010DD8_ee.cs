/*
 * Handlers that each load the current object pointer from offset 164 of the fixed address
 * 528482304, then work on that object and on the block its word at offset 144 points to, passing
 * both on to helper routines. Arguments go in A0 to A3 with any extras at SP+16 and up, RA is set
 * before each call, and S0, S1 and RA are saved in the frame and restored on exit. The handlers
 * share state through the object's signed mode byte at 92, its signed countdown at 98, its flag
 * word at 84, and the block's halfwords at 36, 38, 72 and 80, so one handler's writes steer
 * another's branches. Two handlers test the squared distance to a second object reached through a
 * global pointer, and several fill a three-halfword block at 2148466688+14788 before passing it to
 * func_800A4F4C.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_ee {
    /// <summary>
    /// Updates block+36 from the value func_8003B088 leaves at SP+26 and pushes it into the object
    /// through func_800A7A3C. It then rearms the countdown at 98 and asks func_80048DB8 whether to
    /// call func_80046D74(2, 1). Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800107FC_ee(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 48u;
        // A2 points func_8003B088 at the bytes from SP+24 as its output; only the halfword at
        // SP+26 is read afterwards.
        c.A2 = c.SP + 24u;
        se.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V0 = 2148466688u;
        // Loads the pointer stored at 2148466688-9412; its word at 1328 is the second object,
        // whose offset 36 goes in A1.
        c.V0 = se.ReadU32(c.V0 - 9412u);
        c.V1 = se.ReadU32(c.S0 + 164u);
        c.A3 = 0u;
        se.WriteU32(c.SP + 40u, c.RA);
        se.WriteU32(c.SP + 36u, c.S1);
        c.A0 = c.V1 + 36u;
        c.A1 = se.ReadU32(c.V0 + 1328u);
        // S1 keeps the block pointer across every call below because S1 is callee-saved; it is
        // restored from SP+36 on exit.
        c.S1 = se.ReadU32(c.V1 + 144u);
        c.A1 = c.A1 + 36u;
        c.RA = 2147551288u;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = se.ReadU32(c.S0 + 164u);
        c.V1 = se.ReadU32(c.V0 + 12u);
        // Descriptor byte 6 picks the routine. Nonzero uses func_8003BC2C with a fixed 64 and also
        // records the target at block+38. Zero uses func_8003BCC8 with an extra limit taken from
        // descriptor byte 17 shifted left by 4, plus a fifth argument of 1024 at SP+16.
        c.V0 = se.ReadU8(c.V1 + 6u);
        if (c.V0 != 0u) {
            c.A2 = 64u;
            c.V0 = se.ReadU16(c.SP + 26u);
            c.A0 = (uint)(short)se.ReadU16(c.S1 + 36u);
            // Shifting left and then arithmetic right by 16 sign-extends the halfword, e.g. 0xFFF0
            // becomes -16, matching the signed read of block+36.
            c.A1 = c.V0 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            // Only this branch writes the raw target to block+38, the value func_80010928 compares
            // against block+36.
            se.WriteU16(c.S1 + 38u, ((ushort)(c.V0)));
            c.RA = 2147551380u;
            MediEvil_game.func_8003BC2C(c, m);
            se.WriteU16(c.S1 + 36u, ((ushort)(c.V0)));
        } else {
            c.A2 = 64u;
            c.A0 = (uint)(short)se.ReadU16(c.S1 + 36u);
            c.A1 = (uint)(short)se.ReadU16(c.SP + 26u);
            c.A3 = se.ReadU8(c.V1 + 17u);
            c.V0 = 1024u;
            se.WriteU32(c.SP + 16u, c.V0);
            // Byte 17 times 16, e.g. 5 gives 80.
            c.A3 = c.A3 << 4;
            c.RA = 2147551348u;
            MediEvil_game.func_8003BCC8(c, m);
            se.WriteU16(c.S1 + 36u, ((ushort)(c.V0)));
        }
        c.S0 = 528482304u;
        c.A1 = se.ReadU32(c.S0 + 164u);
        c.A0 = c.SP + 24u;
        // Builds the vector (0, block+36, 0) at SP+24..+29. The word write zeroes SP+24..+27, then
        // SP+26 is overwritten and SP+28 is cleared.
        se.WriteU32(c.SP + 24u, 0u);
        se.WriteU16(c.SP + 28u, ((ushort)(0u)));
        c.V0 = se.ReadU16(c.S1 + 36u);
        c.A1 = c.A1 + 16u;
        se.WriteU16(c.SP + 26u, ((ushort)(c.V0)));
        c.RA = 2147551420u;
        MediEvil_game.func_800A7A3C(c, m);
        c.A0 = se.ReadU32(c.S0 + 164u);
        // The countdown at 98 is read signed. At zero or below it is reset to 60 and bit 131072 is
        // set in the flag word at 84; a positive count is left as is.
        c.V0 = (uint)(short)se.ReadU16(c.A0 + 98u);
        if ((int)c.V0 > 0) {
            c.V0 = 60u;
        } else {
            c.V0 = 60u;
            se.WriteU16(c.A0 + 98u, ((ushort)(c.V0)));
            c.V0 = se.ReadU32(c.A0 + 84u);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            se.WriteU32(c.A0 + 84u, c.V0);
        }
        // func_80048DB8 gets 0, block+40, object+16 and object+36; a zero result triggers
        // func_80046D74 with 2 and 1.
        c.A0 = 0u;
        c.A3 = se.ReadU32(c.S0 + 164u);
        c.A1 = c.S1 + 40u;
        c.A2 = c.A3 + 16u;
        c.A3 = c.A3 + 36u;
        c.RA = 2147551488u;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 != 0u) {
            c.A0 = 2u;
        } else {
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147551504u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = se.ReadU32(c.SP + 40u);
        c.S1 = se.ReadU32(c.SP + 36u);
        c.S0 = se.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// When descriptor byte 6 is 1 and block halfwords 36 and 38 match, turns block+38 by 2048
    /// within 0..4095. It then calls func_80046F04 and func_80046D74(2, 1) either way, and returns
    /// 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010928(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = se.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        se.WriteU32(c.SP + 16u, c.RA);
        c.V0 = se.ReadU32(c.V1 + 12u);
        c.A0 = 1u;
        c.V0 = se.ReadU8(c.V0 + 6u);
        c.A1 = se.ReadU32(c.V1 + 144u);
        // Only the exact value 1 enters; any other nonzero byte skips the update.
        if (c.V0 == c.A0) {
            c.V1 = (uint)(short)se.ReadU16(c.A1 + 36u);
            c.V0 = (uint)(short)se.ReadU16(c.A1 + 38u);
            c.A0 = se.ReadU16(c.A1 + 38u);
            // The compare uses sign-extended values, but the update uses the unsigned read: 3000
            // plus 2048 is 5048, masked by 4095 to 952.
            if (c.V1 != c.V0) {
                c.V0 = c.A0 + 2048u;
            } else {
                c.V0 = c.A0 + 2048u;
                c.V0 = c.V0 & 4095u;
                se.WriteU16(c.A1 + 38u, ((ushort)(c.V0)));
            }
        }
        // func_80046F04 gets the registers as left. A1 is the block pointer, and A0 is 1 unless
        // byte 6 was 1, in which case it holds block+38 as read before the update.
        c.RA = 2147551604u;
        MediEvil_game.func_80046F04(c, m);
        c.A0 = 2u;
        c.A1 = 1u;
        c.RA = 2147551616u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = se.ReadU32(c.SP + 16u);
        c.V0 = 1u;
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Fills the block at 2148466688+14788 with 4096 at offsets 0 and 16 and 4016 at offset 8, then
    /// hands it to func_800A4F4C with object+16. If the countdown at 98 is zero or below, it also
    /// sets bit 131072 in the flag word at 84. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010990(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 2148466688u;
        c.V1 = 4096u;
        se.WriteU16(c.A0 + 14788u, ((ushort)(c.V1)));
        c.A0 = c.A0 + 14788u;
        se.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A1 = se.ReadU32(c.S0 + 164u);
        c.V0 = 4016u;
        se.WriteU32(c.SP + 20u, c.RA);
        se.WriteU16(c.A0 + 8u, ((ushort)(c.V0)));
        se.WriteU16(c.A0 + 16u, ((ushort)(c.V1)));
        c.A1 = c.A1 + 16u;
        c.RA = 2147551688u;
        MediEvil_game.func_800A4F4C(c, m);
        c.A0 = se.ReadU32(c.S0 + 164u);
        c.V0 = (uint)(short)se.ReadU16(c.A0 + 98u);
        // The countdown is not rearmed here, so the bit is set again on every call while it stays
        // at or below zero.
        if ((int)c.V0 > 0) {
            c.V1 = 131072u;
        } else {
            c.V1 = 131072u;
            c.V0 = se.ReadU32(c.A0 + 84u);
            c.V0 = c.V0 | c.V1;
            se.WriteU32(c.A0 + 84u, c.V0);
        }
        c.RA = se.ReadU32(c.SP + 20u);
        c.S0 = se.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Calls func_80043434 with 30, 0 and three of the object's halfwords: offset 36, offset 40
    /// minus 80, and offset 44. It then uses the pointer returned by func_800434EC to tag that
    /// object's block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A04_ee(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 32u;
        se.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 528482304u;
        c.V0 = se.ReadU32(c.S0 + 164u);
        c.A0 = 30u;
        se.WriteU32(c.SP + 28u, c.RA);
        c.A2 = se.ReadU16(c.V0 + 36u);
        c.A3 = se.ReadU16(c.V0 + 40u);
        c.V0 = se.ReadU16(c.V0 + 44u);
        c.A1 = 0u;
        // Stack arguments: SP+20 gets 0 and SP+16 gets halfword 44.
        se.WriteU32(c.SP + 20u, 0u);
        // The subtraction is kept to 16 bits, so 50 gives 65506 rather than a negative value.
        c.A3 = c.A3 - 80u;
        c.A3 = c.A3 & 65535u;
        se.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147551808u;
        MediEvil_game.func_80043434(c, m);
        c.RA = 2147551816u;
        MediEvil_game.func_800434EC(c, m);
        // V0 from func_800434EC is used as an object pointer. Its block gets 6 at offset 2, the
        // current object pointer at offset 4, and the low four bits of its first halfword set.
        c.V1 = se.ReadU32(c.V0 + 144u);
        c.A1 = se.ReadU32(c.S0 + 164u);
        c.A0 = se.ReadU16(c.V1);
        c.V0 = 6u;
        se.WriteU16(c.V1 + 2u, ((ushort)(c.V0)));
        se.WriteU32(c.V1 + 4u, c.A1);
        c.A0 = c.A0 | 15u;
        se.WriteU16(c.V1, ((ushort)(c.A0)));
        c.RA = se.ReadU32(c.SP + 28u);
        c.S0 = se.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Runs func_80047FC8, func_8004BABC and func_80046D74(1, 1), then clears the block's first
    /// word. Finally calls func_8003C344 with ten arguments, the last six on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A78_ee(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 56u;
        se.WriteU32(c.SP + 44u, c.S1);
        c.S1 = 528482304u;
        c.V0 = se.ReadU32(c.S1 + 164u);
        se.WriteU32(c.SP + 48u, c.RA);
        se.WriteU32(c.SP + 40u, c.S0);
        c.S0 = se.ReadU32(c.V0 + 144u);
        c.RA = 2147551900u;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 2147551908u;
        MediEvil_game.func_8004BABC(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147551920u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 4u;
        c.V0 = se.ReadU32(c.S1 + 164u);
        c.A1 = 32u;
        // Clearing block+0 resets the flag that func_80010B08 tests, so its next call saves a
        // fresh copy instead of restoring one.
        se.WriteU32(c.S0, 0u);
        // The object's word at offset 8 points to a record whose word at 100 and byte at 90 become
        // the stack arguments at SP+16 and SP+32; SP+36 gets block+36.
        c.V1 = se.ReadU32(c.V0 + 8u);
        c.A2 = 0u;
        c.V0 = se.ReadU32(c.V1 + 100u);
        c.A3 = c.A2;
        se.WriteU32(c.SP + 20u, 0u);
        se.WriteU32(c.SP + 24u, 0u);
        se.WriteU32(c.SP + 28u, 0u);
        se.WriteU32(c.SP + 16u, c.V0);
        c.V0 = se.ReadU8(c.V1 + 90u);
        c.S0 = c.S0 + 36u;
        se.WriteU32(c.SP + 36u, c.S0);
        se.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147551988u;
        MediEvil_game.func_8003C344(c, m);
        c.RA = se.ReadU32(c.SP + 48u);
        c.S1 = se.ReadU32(c.SP + 44u);
        c.S0 = se.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Saves or restores 30 bytes between the block and the record returned by
    /// func_8003B27C(object, 1, 0), using the block's first word as the flag. In mode 5 it also
    /// rebuilds the object from descriptor bytes 16 to 18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B08(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = se.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        se.WriteU32(c.SP + 32u, c.RA);
        se.WriteU32(c.SP + 28u, c.S1);
        se.WriteU32(c.SP + 24u, c.S0);
        c.S0 = se.ReadU32(c.A0 + 144u);
        c.V0 = se.ReadU32(c.S0);
        // If the flag is nonzero, block+4..+35 is copied back into the record. If it is zero, the
        // record is copied into the block and the flag is set to 1. Only the halfword at record+16
        // is copied, so record bytes 18 and 19 are never saved or restored here.
        if (c.V0 != 0u) {
            c.A1 = 1u;
            c.A2 = 0u;
            c.RA = 2147552180u;
            MediEvil_game.func_8003B27C(c, m);
            c.V1 = se.ReadU32(c.S0 + 4u);
            c.A0 = c.V0;
            se.WriteU32(c.A0, c.V1);
            c.V0 = se.ReadU32(c.S0 + 8u);
            se.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = se.ReadU32(c.S0 + 12u);
            se.WriteU32(c.A0 + 8u, c.V0);
            c.V0 = se.ReadU32(c.S0 + 16u);
            se.WriteU32(c.A0 + 12u, c.V0);
            c.V0 = se.ReadU16(c.S0 + 20u);
            se.WriteU16(c.A0 + 16u, ((ushort)(c.V0)));
            c.V0 = se.ReadU32(c.S0 + 24u);
            se.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = se.ReadU32(c.S0 + 28u);
            se.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = se.ReadU32(c.S0 + 32u);
            se.WriteU32(c.A0 + 28u, c.V0);
        } else {
            c.A1 = 1u;
            c.A2 = 0u;
            c.RA = 2147552064u;
            MediEvil_game.func_8003B27C(c, m);
            c.A0 = c.V0;
            c.V0 = se.ReadU32(c.A0);
            se.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = se.ReadU32(c.A0 + 4u);
            se.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = se.ReadU32(c.A0 + 8u);
            se.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = se.ReadU32(c.A0 + 12u);
            se.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = se.ReadU16(c.A0 + 16u);
            se.WriteU16(c.S0 + 20u, ((ushort)(c.V0)));
            c.V0 = se.ReadU32(c.A0 + 20u);
            se.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = se.ReadU32(c.A0 + 24u);
            se.WriteU32(c.S0 + 28u, c.V0);
            c.V1 = se.ReadU32(c.A0 + 28u);
            c.V0 = 1u;
            se.WriteU32(c.S0, c.V0);
            se.WriteU32(c.S0 + 32u, c.V1);
        }
        c.S1 = 528482304u;
        c.A1 = se.ReadU32(c.S1 + 164u);
        // The mode byte at 92 is read signed; only 5 takes the rebuild path.
        c.V1 = (uint)(sbyte)se.ReadU8(c.A1 + 92u);
        c.V0 = 5u;
        if (c.V1 != c.V0) {
            c.A0 = c.SP + 16u;
        } else {
            c.A0 = c.SP + 16u;
            // Descriptor bytes 16, 17 and 18 are each multiplied by 16 into the vector at SP+16,
            // e.g. byte 3 gives 48.
            c.V0 = se.ReadU32(c.A1 + 12u);
            c.V0 = se.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << 4;
            se.WriteU16(c.SP + 16u, ((ushort)(c.V0)));
            c.V0 = se.ReadU32(c.A1 + 12u);
            c.V0 = se.ReadU8(c.V0 + 17u);
            c.V0 = c.V0 << 4;
            se.WriteU16(c.SP + 18u, ((ushort)(c.V0)));
            c.V0 = se.ReadU32(c.A1 + 12u);
            c.V0 = se.ReadU8(c.V0 + 18u);
            c.A1 = c.A1 + 16u;
            c.V0 = c.V0 << 4;
            se.WriteU16(c.SP + 20u, ((ushort)(c.V0)));
            c.RA = 2147552380u;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 2148466688u;
            c.V0 = 4096u;
            se.WriteU16(c.A0 + 14788u, ((ushort)(c.V0)));
            // Offset 8 of the shared block takes block+72, which func_80010CE4 sets to 4096 in
            // modes 5 and 11.
            c.V1 = se.ReadU16(c.S0 + 72u);
            c.A1 = se.ReadU32(c.S1 + 164u);
            c.A0 = c.A0 + 14788u;
            se.WriteU16(c.A0 + 16u, ((ushort)(c.V0)));
            c.A1 = c.A1 + 16u;
            se.WriteU16(c.A0 + 8u, ((ushort)(c.V1)));
            c.RA = 2147552420u;
            MediEvil_game.func_800A4F4C(c, m);
        }
        c.RA = se.ReadU32(c.SP + 32u);
        c.S1 = se.ReadU32(c.SP + 28u);
        c.S0 = se.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Passes block+36 to func_8003C3F4 and does nothing else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CB8(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = se.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        se.WriteU32(c.SP + 16u, c.RA);
        c.A0 = se.ReadU32(c.V0 + 144u);
        c.A0 = c.A0 + 36u;
        c.RA = 2147552468u;
        MediEvil_game.func_8003C3F4(c, m);
        c.RA = se.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Initialises state by the mode byte at 92. Mode 5 sets block halfwords 72 to 4096, 74 to 1
    /// and 80 to 60, and clears the word at 76. Mode 11 sets the countdown at 98 to 45 and block+72
    /// to 4096, then pushes descriptor bytes 16 to 18 and the shared block through func_800A7A3C
    /// and func_800A4F4C. Any other mode, including a byte of 0xFF read as -1, changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CE4(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 40u;
        se.WriteU32(c.SP + 28u, c.S1);
        c.S1 = 528482304u;
        c.A1 = se.ReadU32(c.S1 + 164u);
        c.V0 = 5u;
        se.WriteU32(c.SP + 32u, c.RA);
        se.WriteU32(c.SP + 24u, c.S0);
        c.A0 = (uint)(sbyte)se.ReadU8(c.A1 + 92u);
        c.V1 = se.ReadU32(c.A1 + 144u);
        if (c.A0 == c.V0) {
            c.V0 = 4096u;
            se.WriteU16(c.V1 + 72u, ((ushort)(c.V0)));
            c.V0 = 1u;
            se.WriteU16(c.V1 + 74u, ((ushort)(c.V0)));
            c.V0 = 60u;
            se.WriteU32(c.V1 + 76u, 0u);
            se.WriteU16(c.V1 + 80u, ((ushort)(c.V0)));
        } else {
            c.V0 = 11u;
            if (c.A0 == c.V0) {
                c.V0 = 45u;
                c.S0 = 4096u;
                se.WriteU16(c.A1 + 98u, ((ushort)(c.V0)));
                se.WriteU16(c.V1 + 72u, ((ushort)(c.S0)));
                c.V0 = se.ReadU32(c.A1 + 12u);
                c.V0 = se.ReadU8(c.V0 + 16u);
                c.V0 = c.V0 << 4;
                se.WriteU16(c.SP + 16u, ((ushort)(c.V0)));
                c.V0 = se.ReadU32(c.A1 + 12u);
                c.V0 = se.ReadU8(c.V0 + 17u);
                c.V0 = c.V0 << 4;
                se.WriteU16(c.SP + 18u, ((ushort)(c.V0)));
                c.V0 = se.ReadU32(c.A1 + 12u);
                c.A0 = c.SP + 16u;
                c.V0 = se.ReadU8(c.V0 + 18u);
                c.A1 = c.A1 + 16u;
                c.V0 = c.V0 << 4;
                se.WriteU16(c.SP + 20u, ((ushort)(c.V0)));
                c.RA = 2147552664u;
                MediEvil_game.func_800A7A3C(c, m);
                c.V0 = 2148466688u;
                c.A1 = se.ReadU32(c.S1 + 164u);
                c.A0 = c.V0 + 14788u;
                // S0 still holds 4096 after func_800A7A3C because it is callee-saved, so offsets
                // 0, 8 and 16 all get 4096.
                se.WriteU16(c.V0 + 14788u, ((ushort)(c.S0)));
                se.WriteU16(c.A0 + 8u, ((ushort)(c.S0)));
                se.WriteU16(c.A0 + 16u, ((ushort)(c.S0)));
                c.A1 = c.A1 + 16u;
                c.RA = 2147552696u;
                MediEvil_game.func_800A4F4C(c, m);
            } else {
                c.V0 = 45u;
            }
        }
        c.RA = se.ReadU32(c.SP + 32u);
        c.S1 = se.ReadU32(c.SP + 28u);
        c.S0 = se.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Computes the squared distance between the current object and the second object from their
    /// signed words at 36, 40 and 44. If the second object's signed byte at 54 is not negative and
    /// the sum lies from 160000 to 2250000, it calls func_80046D74(4, 1) and clears block+80.
    /// Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DCC(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2148466688u;
        c.A1 = se.ReadU32(c.V0 - 9412u);
        c.V0 = 528482304u;
        se.WriteU32(c.SP + 36u, c.RA);
        se.WriteU32(c.SP + 32u, c.S0);
        c.V1 = se.ReadU32(c.A1 + 1328u);
        c.A0 = se.ReadU32(c.V0 + 164u);
        c.V0 = se.ReadU32(c.V1 + 36u);
        c.V1 = se.ReadU32(c.A0 + 36u);
        c.V0 = c.V0 - c.V1;
        // Each square keeps only its low 32 bits in LO, and the three are added as unsigned, so
        // very large offsets wrap before the range test.
        long m0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)m0;
        c.HI = (uint)(m0 >> 32);
        c.S0 = se.ReadU32(c.A0 + 144u);
        se.WriteU32(c.SP + 16u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = se.ReadU32(c.A0 + 40u);
        c.V0 = se.ReadU32(c.V0 + 40u);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n0;
        c.HI = (uint)(n0 >> 32);
        se.WriteU32(c.SP + 20u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = se.ReadU32(c.A0 + 44u);
        c.V0 = se.ReadU32(c.V0 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n1;
        c.HI = (uint)(n1 >> 32);
        se.WriteU32(c.SP + 24u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = c.A3 + c.A2;
        c.V0 = (uint)(sbyte)se.ReadU8(c.V0 + 54u);
        c.T1 = c.LO;
        // A negative byte at offset 54 of the second object skips the range test entirely.
        if ((int)c.V0 < 0) {
            c.V1 = c.V1 + c.T1;
        } else {
            c.V1 = c.V1 + c.T1;
            c.V0 = 131072u;
            // 131072 OR 28927 is 159999, so the test continues only when the sum is at least
            // 160000, a distance of 400 or more.
            c.V0 = c.V0 | 28927u;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2228224u;
            } else {
                c.V0 = 2228224u;
                // 2228224 OR 21776 is 2250000, 1500 squared, and sums above it skip the call. E.g.
                // offsets 300, 400 and 0 give 250000, which is in range.
                c.V0 = c.V0 | 21776u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = 4u;
                } else {
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147552908u;
                    MediEvil_game.func_80046D74(c, m);
                    // Clears the halfword that func_80010CE4 sets to 60 in mode 5.
                    se.WriteU16(c.S0 + 80u, ((ushort)(0u)));
                }
            }
        }
        c.RA = se.ReadU32(c.SP + 36u);
        c.S0 = se.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Runs the same squared-distance test as func_80010DCC, but takes the base pointer, whose word
    /// at 1328 is the second object, from A1 as passed by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_ee(CpuContext c, IMemory m) {
        PSMemory se = (PSMemory)m;
        c.V0 = 528482304u;
        se.WriteU32(c.SP + 36u, c.RA);
        se.WriteU32(c.SP + 32u, c.S0);
        // A1 is not loaded here; func_80010DCC fills the same role from the word at
        // 2148466688-9412.
        c.V1 = se.ReadU32(c.A1 + 1328u);
        c.A0 = se.ReadU32(c.V0 + 164u);
        c.V0 = se.ReadU32(c.V1 + 36u);
        c.V1 = se.ReadU32(c.A0 + 36u);
        c.V0 = c.V0 - c.V1;
        long m0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)m0;
        c.HI = (uint)(m0 >> 32);
        c.S0 = se.ReadU32(c.A0 + 144u);
        se.WriteU32(c.SP + 16u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = se.ReadU32(c.A0 + 40u);
        c.V0 = se.ReadU32(c.V0 + 40u);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n0;
        c.HI = (uint)(n0 >> 32);
        se.WriteU32(c.SP + 20u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = se.ReadU32(c.A0 + 44u);
        c.V0 = se.ReadU32(c.V0 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n1;
        c.HI = (uint)(n1 >> 32);
        se.WriteU32(c.SP + 24u, c.V0);
        c.V0 = se.ReadU32(c.A1 + 1328u);
        c.V1 = c.A3 + c.A2;
        c.V0 = (uint)(sbyte)se.ReadU8(c.V0 + 54u);
        c.T1 = c.LO;
        // A negative byte at offset 54 skips the range test, as above.
        if ((int)c.V0 < 0) {
            c.V1 = c.V1 + c.T1;
        } else {
            c.V1 = c.V1 + c.T1;
            c.V0 = 131072u;
            // Same bounds as above: the sum must lie from 160000 to 2250000 for func_80046D74(4,
            // 1) to run and block+80 to be cleared.
            c.V0 = c.V0 | 28927u;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2228224u;
            } else {
                c.V0 = 2228224u;
                c.V0 = c.V0 | 21776u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = 4u;
                } else {
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147552908u;
                    MediEvil_game.func_80046D74(c, m);
                    se.WriteU16(c.S0 + 80u, ((ushort)(0u)));
                }
            }
        }
        c.RA = se.ReadU32(c.SP + 36u);
        c.S0 = se.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 40u;
    }
}
