/*
 * Four routines work on CPU registers and guest memory to update one object record, found through
 * the pointer at offset 164 of a fixed base. func_8001ABD4 adds 768 to a counter in a linked
 * record on each call while the counter is below 8192. From the counter it derives three byte
 * levels and a diagonal scale matrix. Once the counter reaches 8192 it clears flags and links
 * instead. func_8001AC60_zl repeats that function's later steps and needs its registers and
 * 32-byte stack frame already in place. func_8001AF60 and func_8001B120 read the record's
 * three-word vector at offset 36, and work with a second vector reached through a global pointer,
 * by calling shared game routines.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_zl {
    /// <summary>
    /// Loads S0 from offset 144 of the record at base+164 and branches on S0's counter at +48.
    /// Below 8192 the counter grows by 768 and drives the byte levels and the scale matrix, plus
    /// extra setup when S0+164 is 1. At 8192 or above it tears down instead. Every path returns
    /// with V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ABD4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // Reserves a 32-byte frame. RA, S1 and S0 are saved at SP+24, +20 and +16 because the
        // calls below overwrite them, and the shared exit at L3 restores them.
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V1 = a.ReadU32(c.S0 + 48u);
        // This is a signed test, so counters of 8192 or more, and any value with the top bit set,
        // take the teardown path after the if.
        c.V0 = (uint)((int)c.V1 < 8192 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = c.V1 + 768u;
        } else {
            c.V0 = c.V1 + 768u;
            // The incremented counter is stored before use, so all later reads of S0+48 see the
            // new value. Starting from 0, calls store 768, 1536 and so on; the eleventh stores
            // 8448, and the twelfth call tears down.
            a.WriteU32(c.S0 + 48u, c.V0);
            c.A1 = 0u;
            c.V1 = 2147614720u;
            // The first level is counter>>6, written as a byte at offset 34 of the block at
            // 2147614720+964; a value of 257 or more becomes 0. A stored counter of 768 gives 12,
            // and the largest reachable counter, 8959, gives 139, so this path never hits the zero
            // case.
            c.A0 = (uint)((int)c.V0 >> 6);
            c.V0 = (uint)((int)c.A0 < 257 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.V1 + 964u;
            } else {
                c.V1 = c.V1 + 964u;
                c.A1 = c.A0;
            }
            a.WriteU8(c.V1 + 34u, (byte)c.A1);
            c.V0 = a.ReadU32(c.S0 + 48u);
            c.A0 = (uint)((int)c.V0 >> 6);
            c.V0 = 128u;
            c.V0 = c.V0 - c.A0;
            // The second level is 128 minus counter>>6. It is computed as -128 minus the shift,
            // which has the same low eight bits, and it is forced to 0 when the shift exceeds 128.
            // For counter 768 the shift is 12 and the byte is 116.
            if ((int)c.V0 < 0) {
                c.V0 = 4294967168u;
            } else {
                c.V0 = 4294967168u;
                c.V0 = c.V0 - c.A0;
                goto L0;
            }
            c.V0 = 0u;
            L0:;
            a.WriteU8(c.V1 + 35u, (byte)c.V0);
            c.V0 = 2147614720u;
            c.V1 = a.ReadU32(c.S0 + 48u);
            c.A1 = c.V0 + 964u;
            // The third level is counter>>8, stored at offset 36 and again zeroed at 257 or more;
            // counter 768 gives 3.
            c.V1 = (uint)((int)c.V1 >> 8);
            c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.A0 = c.V1;
            }
            a.WriteU8(c.A1 + 36u, (byte)c.A0);
            // The object at S0+44 gets halfword 2 at +10 and (8960 - counter)>>5 at +8. That value
            // falls as the counter rises: 768 gives 256, and 8448 gives 16.
            c.V1 = a.ReadU32(c.S0 + 44u);
            c.V0 = 2u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.V1 = a.ReadU32(c.S0 + 48u);
            c.V0 = 8960u;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 44u);
            c.V0 = (uint)((int)c.V0 >> 5);
            a.WriteU16(c.V1 + 8u, (ushort)c.V0);
            goto L1;
        }
        // Teardown: A0 steps through twelve 104-byte entries of the array pointed to by offset 32
        // of the S0+52 object, clearing bit 0 of the halfword at +28 in each. The array base is
        // reloaded on every pass.
        c.A1 = 0u;
        c.A0 = c.A1;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.V0 + 32u);
            c.A1 = c.A1 + 1u;
            c.V1 = c.A0 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 < 12 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 104u;
        }
        c.A0 = c.A0 + 104u;
        // func_80046D74 gets A0 = 17 and A1 = 1; the two later functions call the same routine
        // with first arguments 1 and 5.
        c.A0 = 17u;
        c.A1 = 1u;
        c.RA = 2147593448u;
        MediEvil_game.func_80046D74(c, m);
        // Sets bit 4 of the word at +4 of the S0+44 object and only then zeroes the S0+44 link,
        // because the flag write still needs that pointer. The record's word at +80 then loses
        // bits 1 and 4 through the two masks.
        c.A0 = a.ReadU32(c.S0 + 44u);
        c.V1 = 528482304u;
        c.V0 = a.ReadU32(c.A0 + 4u);
        c.A1 = a.ReadU32(c.V1 + 164u);
        c.V0 = c.V0 | 16u;
        a.WriteU32(c.A0 + 4u, c.V0);
        a.WriteU32(c.S0 + 44u, 0u);
        c.V0 = a.ReadU32(c.A1 + 80u);
        c.V1 = 4294967293u;
        c.V0 = c.V0 & c.V1;
        c.V1 = 4294967279u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A1 + 80u, c.V0);
        // S0+232 holds a handle where all ones means none. When it is set, the handle goes to
        // func_8006820C with A1 = 1 and is then reset to all ones, so the next teardown skips the
        // call.
        c.A0 = a.ReadU32(c.S0 + 232u);
        c.S1 = uint.MaxValue;
        if (c.A0 == c.S1) {
            c.V0 = 0u;
            goto L3;
        }
        c.V0 = 0u;
        c.A1 = 1u;
        c.RA = 2147593524u;
        MediEvil_game.func_8006820C(c, m);
        a.WriteU32(c.S0 + 232u, c.S1);
        goto L2;
        L1:;
        // Writes nine halfwords at the pointer in offset 12 of the S0+44 object as a 3×3 row-major
        // array. The 16-bit read of the counter goes on the diagonal (offsets 0, 8 and 16) and
        // zero goes everywhere else.
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 2u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 4u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 6u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 10u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 12u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 14u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1 + 16u, (ushort)c.V0);
        // The remaining setup runs only when S0+164 equals 1; otherwise V0 = 0 and the function
        // exits.
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 0u;
            goto L3;
        }
        c.V0 = 0u;
        c.RA = 2147593748u;
        // The low bytes of three func_800A43B8 results fill bytes 0 to 2 of the buffer at offset 8
        // of the S0+52 object, and byte 3 is set to 46.
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 52u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        a.WriteU8(c.V1, (byte)c.V0);
        c.RA = 2147593768u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 52u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        a.WriteU8(c.V1 + 1u, (byte)c.V0);
        c.RA = 2147593788u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 52u);
        c.V1 = a.ReadU32(c.V1 + 8u);
        a.WriteU8(c.V1 + 2u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S0 + 52u);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = 46u;
        a.WriteU8(c.V1 + 3u, (byte)c.V0);
        // Copies the 16-bit reads at +36, +40 and +44 of the object at offset 1328 of a global
        // pointer into three triples at S0+68, S0+76 and S0+84. The pointer at +1328 is re-read
        // before each copy.
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 9412u);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 36u);
        a.WriteU16(c.S0 + 68u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 40u);
        a.WriteU16(c.S0 + 70u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 44u);
        a.WriteU16(c.S0 + 72u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 36u);
        a.WriteU16(c.S0 + 76u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 40u);
        a.WriteU16(c.S0 + 78u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 44u);
        a.WriteU16(c.S0 + 80u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 36u);
        a.WriteU16(c.S0 + 84u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 40u);
        a.WriteU16(c.S0 + 86u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328u);
        c.V0 = a.ReadU16(c.V0 + 44u);
        a.WriteU16(c.S0 + 88u, (ushort)c.V0);
        // Subtracts 96 from the middle halfword of each triple (S0+70, +78 and +86); a value below
        // 96 wraps in the 16-bit store.
        c.V0 = a.ReadU16(c.S0 + 70u);
        c.V1 = a.ReadU16(c.S0 + 86u);
        c.V0 = c.V0 - 96u;
        a.WriteU16(c.S0 + 70u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 78u);
        c.V1 = c.V1 - 96u;
        a.WriteU16(c.S0 + 86u, (ushort)c.V1);
        c.V0 = c.V0 - 96u;
        a.WriteU16(c.S0 + 78u, (ushort)c.V0);
        L2:;
        c.V0 = 0u;
        L3:;
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
    /// <summary>
    /// Repeats func_8001ABD4's steps from the third level through the S0+164 setup. It reads V0 as
    /// the block base, V1 as the unshifted counter and S0 as the record. Since it pops a 32-byte
    /// frame holding RA, S1 and S0, a caller must set up exactly that state, as func_8001ABD4 does
    /// before its third-level step. It never checks the 8192 limit and has no teardown path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AC60_zl(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A1 = c.V0 + 964u;
        c.V1 = (uint)((int)c.V1 >> 8);
        c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = 0u;
        } else {
            c.A0 = 0u;
            c.A0 = c.V1;
        }
        a.WriteU8(c.A1 + 36u, (byte)c.A0);
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.V0 = 2u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.S0 + 48u);
        c.V0 = 8960u;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.V0 = (uint)((int)c.V0 >> 5);
        a.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 2u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 4u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 6u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 10u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 12u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU16(c.V0 + 14u, (ushort)0);
        c.V0 = a.ReadU32(c.S0 + 44u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.S0 + 48u);
        a.WriteU16(c.V1 + 16u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.RA = 2147593748u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1, (byte)c.V0);
            c.RA = 2147593768u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.RA = 2147593788u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 2u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.V0 + 8u);
            c.V0 = 46u;
            a.WriteU8(c.V1 + 3u, (byte)c.V0);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9412u);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 36u);
            a.WriteU16(c.S0 + 68u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 40u);
            a.WriteU16(c.S0 + 70u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 44u);
            a.WriteU16(c.S0 + 72u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 36u);
            a.WriteU16(c.S0 + 76u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 40u);
            a.WriteU16(c.S0 + 78u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 44u);
            a.WriteU16(c.S0 + 80u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 36u);
            a.WriteU16(c.S0 + 84u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 40u);
            a.WriteU16(c.S0 + 86u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU16(c.V0 + 44u);
            a.WriteU16(c.S0 + 88u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 70u);
            c.V1 = a.ReadU16(c.S0 + 86u);
            c.V0 = c.V0 - 96u;
            a.WriteU16(c.S0 + 70u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 78u);
            c.V1 = c.V1 - 96u;
            a.WriteU16(c.S0 + 86u, (ushort)c.V1);
            c.V0 = c.V0 - 96u;
            a.WriteU16(c.S0 + 78u, (ushort)c.V0);
            c.V0 = 0u;
        }
        // Restores registers from a frame this function did not build, which is why the entry
        // state must match.
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
    /// <summary>
    /// Sets flags on the object at record offset 128 and runs a func_8003B218 check that may call
    /// func_80046D74(1, 1). It then calls func_80053CC0 twice, each time with an adjusted copy of
    /// the record's vector at +36. Always returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AF60(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 48u, c.S2);
        c.S2 = 528482304u;
        c.V1 = a.ReadU32(c.S2 + 164u);
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = 2148466688u;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 44u, c.S1);
        c.A0 = a.ReadU32(c.V1 + 128u);
        c.A1 = c.V1 + 36u;
        c.V0 = a.ReadU32(c.A0);
        c.S3 = a.ReadU32(c.V1 + 144u);
        // Sets bits 0 and 10 (mask 1025) of the first word of the object at record offset 128.
        c.V0 = c.V0 | 1025u;
        a.WriteU32(c.A0, c.V0);
        c.V0 = a.ReadU32(c.S0 - 9412u);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.A2 = a.ReadU32(c.V0 + 1328u);
        // Each of the three func_8003B218 calls gets three arguments: the sign-extended halfword
        // at +66 of that object, the record's vector at +36, and the vector at +36 of the object
        // at global offset 1328. The arguments are rebuilt for every call because each call can
        // overwrite argument registers. S0 keeps the global base until the third call's pointer is
        // read, then takes the second result.
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 66u);
        c.A2 = c.A2 + 36u;
        c.RA = 2147594164u;
        MediEvil_game.func_8003B218(c, m);
        c.S1 = c.V0;
        c.V1 = a.ReadU32(c.S0 - 9412u);
        c.A0 = a.ReadU32(c.S2 + 164u);
        c.A2 = a.ReadU32(c.V1 + 1328u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.A1 = c.A0 + 36u;
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 66u);
        c.A2 = c.A2 + 36u;
        c.RA = 2147594200u;
        MediEvil_game.func_8003B218(c, m);
        c.V1 = a.ReadU32(c.S0 - 9412u);
        c.S0 = c.V0;
        c.A0 = a.ReadU32(c.S2 + 164u);
        c.A2 = a.ReadU32(c.V1 + 1328u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.A1 = c.A0 + 36u;
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 66u);
        c.A2 = c.A2 + 36u;
        c.RA = 2147594236u;
        MediEvil_game.func_8003B218(c, m);
        // S1 becomes (first result XOR sign mask of second) minus sign mask of third; when all
        // three share a sign this is the absolute value of the first. Example: -2000 each time
        // gives 1999 - (-1) = 2000, which is at least 1025 and so calls func_80046D74(1, 1).
        c.S0 = (uint)((int)c.S0 >> 31);
        c.S1 = c.S1 ^ c.S0;
        c.V0 = (uint)((int)c.V0 >> 31);
        c.S1 = c.S1 - c.V0;
        c.S1 = (uint)((int)c.S1 < 1025 ? 1 : 0);
        if (c.S1 != 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147594272u;
            MediEvil_game.func_80046D74(c, m);
        }
        // Copies the record's vector into three words at SP+24..32. It then adds (func_800A43B8 &
        // 127) - 64, a value from -64 to 63, to the first and third words and leaves the second
        // unchanged.
        c.V1 = a.ReadU32(c.S2 + 164u);
        c.V0 = a.ReadU32(c.V1 + 36u);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147594316u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.SP + 24u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 64u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24u, c.V1);
        c.RA = 2147594340u;
        MediEvil_game.func_800A43B8(c, m);
        c.A1 = c.SP + 24u;
        c.A2 = 0u;
        c.V1 = a.ReadU32(c.SP + 32u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 64u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 32u, c.V1);
        // SP+16 is the stack argument slot after the four register arguments and is set to 0.
        // func_80053CC0 gets A0 from S3+208, A1 pointing at the local vector, and A2 = A3 = 0.
        a.WriteU32(c.SP + 16u, 0u);
        c.A0 = a.ReadU32(c.S3 + 208u);
        c.A3 = c.A2;
        c.RA = 2147594384u;
        MediEvil_game.func_80053CC0(c, m);
        // Repeats the copy, the adjustment and the call with two new func_800A43B8 results.
        c.V1 = a.ReadU32(c.S2 + 164u);
        c.V0 = a.ReadU32(c.V1 + 36u);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147594428u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.SP + 24u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 64u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24u, c.V1);
        c.RA = 2147594452u;
        MediEvil_game.func_800A43B8(c, m);
        c.A1 = c.SP + 24u;
        c.A2 = 0u;
        c.V1 = a.ReadU32(c.SP + 32u);
        c.V0 = c.V0 & 127u;
        c.V1 = c.V1 - 64u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 32u, c.V1);
        a.WriteU32(c.SP + 16u, 0u);
        c.A0 = a.ReadU32(c.S3 + 208u);
        c.A3 = c.A2;
        c.RA = 2147594496u;
        MediEvil_game.func_80053CC0(c, m);
        c.RA = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.V0 = 0u;
        c.SP = c.SP + 64u;
        return;
    }
    /// <summary>
    /// Squares the per-component differences between the record's vector at +36 and the vector at
    /// +36 of the object at global offset 1328, then passes their sum to func_8009B1AC. A result
    /// below 768 can trigger func_80046D74(5, 1), and func_80040188 is called on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B120(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304u;
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9412u);
        c.A1 = a.ReadU32(c.V1 + 164u);
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        c.V1 = a.ReadU32(c.A0 + 1328u);
        c.V0 = a.ReadU32(c.A1 + 36u);
        c.V1 = a.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.V1;
        // The signed 64-bit products fill HI and LO, but only LO is used. A difference of 65536 or
        // more in magnitude therefore loses bits of its square, and the sum wraps modulo 2^32.
        // Example: differences 300, 400 and 0 give 90000 + 160000 + 0 = 250000. The differences
        // themselves are kept at SP+16..24.
        long b = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        a.WriteU32(c.SP + 16u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 1328u);
        c.V0 = a.ReadU32(c.A1 + 40u);
        c.V1 = a.ReadU32(c.V1 + 40u);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        long e = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.SP + 20u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 1328u);
        c.V1 = a.ReadU32(c.V1 + 44u);
        c.V0 = a.ReadU32(c.A1 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        long n = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        a.WriteU32(c.SP + 24u, c.V0);
        c.A0 = c.A3 + c.A2;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 2147594664u;
        MediEvil_game.func_8009B1AC(c, m);
        // Signed test: a result of 768 or more skips both the check and the call. Otherwise bit 0
        // of a func_800A43B8 result decides whether func_80046D74 runs with A0 = 5 and A1 = 1.
        c.V0 = (uint)((int)c.V0 < 768 ? 1 : 0);
        if (c.V0 != 0u) {
            c.RA = 2147594684u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                c.A0 = 5u;
            } else {
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 2147594704u;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        // func_80040188 runs on both branches, and V0 on return holds whatever that call leaves
        // there.
        c.RA = 2147594712u;
        MediEvil_game.func_80040188(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
        return;
    }
}
}
