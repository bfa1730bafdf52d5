/*
 * These routines drive an object through setup, per-frame updates and state changes, working on
 * CpuContext registers and a PSMemory view of memory. Most of them follow the word at +164 of a
 * fixed base (the owner object) and then the owner's word at +144, a working block that all of
 * them share. func_80018BE8_td fills the block's four 8-byte entries and its words at +32..+44.
 * func_80018D74 then moves an offset at +36 each frame, using the 0/1 answer from func_80018E94,
 * and writes it into the objects those entries point to. func_80018E5C undoes that offset, and
 * func_80019044 picks an action from a state byte of the owner. Each method that calls out lowers
 * SP, saves RA and any S registers it uses, and restores them from the same slots before it
 * returns.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_td {
    /// <summary>
    /// Creates an object through func_80055BA0 and stores it as the block's first word. It fills
    /// some of its fields, then places two 3-word positions in the sub-record at +32 of that
    /// object, each worked out from the owner's coordinates.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001883C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 80u;
        a.WriteU32(c.SP + 64u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 72u, c.RA);
        a.WriteU32(c.SP + 68u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.RA = 2147584096u;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = 1u;
        // Bytes SP+16..18 (1, 1, 3) and the words at SP+20 and SP+24, both read through a global
        // pointer, make up the record passed in A0, with A1 = 24.
        a.WriteU8(c.SP + 16u, (byte)c.V0);
        a.WriteU8(c.SP + 17u, (byte)c.V0);
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 8812u);
        c.V0 = 3u;
        a.WriteU8(c.SP + 18u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1180u);
        c.A0 = c.SP + 16u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 17544u);
        c.A1 = 24u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147584152u;
        MediEvil_game.func_80055BA0(c, m);
        c.V1 = 512u;
        // Later steps reach the new object by reading the block's first word again, not by keeping
        // V0.
        a.WriteU32(c.S1, c.V0);
        a.WriteU16(c.V0 + 22u, (ushort)c.V1);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = 255u;
        // The four bytes at the address stored at +8 of the object become 255, 8, 8, 46. V1 still
        // holds 8 when the third byte is written.
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V1 = 8u;
        a.WriteU8(c.V0 + 1u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S1);
        c.V0 = a.ReadU32(c.V0 + 8u);
        a.WriteU8(c.V0 + 2u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = 46u;
        a.WriteU8(c.V1 + 3u, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU16(c.V1 + 28u);
        c.A2 = a.ReadU32(c.S0 + 164u);
        // OR with 6 sets bits 1 and 2 of the halfword at +28 and keeps the other bits.
        c.V0 = c.V0 | 6u;
        a.WriteU16(c.V1 + 28u, (ushort)c.V0);
        // The owner's words at +36, +40 and +44 are copied to SP+48..56 as a working vector, with
        // 368 taken off the middle component.
        c.A1 = a.ReadU32(c.A2 + 36u);
        a.WriteU32(c.SP + 48u, c.A1);
        c.V0 = a.ReadU32(c.A2 + 40u);
        c.V0 = c.V0 - 368u;
        a.WriteU32(c.SP + 52u, c.V0);
        c.A0 = a.ReadU32(c.A2 + 44u);
        a.WriteU32(c.SP + 56u, c.A0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 16u);
        // The shifts and adds multiply the signed halfword by 75: v*4+v = 5v, 5v*16 = 80v, and
        // 80v-5v = 75v. The arithmetic shift then divides by 4096, so a halfword of 4096 adds 75
        // to the first component.
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.A1 = c.A1 + c.V0;
        a.WriteU32(c.SP + 48u, c.A1);
        // The same ×75/4096 step, using the halfword at +28 of the owner, is added to the third
        // component.
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 28u);
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.A0 = c.A0 + c.V0;
        a.WriteU32(c.SP + 56u, c.A0);
        c.V0 = a.ReadU32(c.S1);
        c.V0 = a.ReadU32(c.V0 + 32u);
        a.WriteU32(c.V0 + 60u, c.A1);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU32(c.SP + 52u);
        a.WriteU32(c.V1 + 64u, c.V0);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU32(c.SP + 56u);
        a.WriteU32(c.V1 + 68u, c.V0);
        // func_8005BBE0 gets the word at +48 of the owner's object at +12. The result, kept in S0,
        // gives a point as signed halfwords at +20, +22 and +24.
        c.V0 = a.ReadU32(c.A2 + 12u);
        c.A0 = a.ReadU32(c.V0 + 48u);
        c.RA = 2147584476u;
        MediEvil_game.func_8005BBE0(c, m);
        c.S0 = c.V0;
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 20u);
        c.V1 = a.ReadU32(c.SP + 48u);
        // The point minus the working vector goes to SP+32..40, with 300 added to the middle
        // component. A0 and A1 both point at this vector, so func_8005BF5C reads and writes the
        // same buffer.
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 32u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 22u);
        c.V1 = a.ReadU32(c.SP + 52u);
        c.A0 = c.SP + 32u;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 300u;
        a.WriteU32(c.SP + 36u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 24u);
        c.V1 = a.ReadU32(c.SP + 56u);
        c.A1 = c.A0;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 40u, c.V0);
        c.RA = 2147584548u;
        MediEvil_game.func_8005BF5C(c, m);
        c.V1 = a.ReadU32(c.SP + 32u);
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 20u);
        c.A0 = a.ReadU32(c.SP + 40u);
        // Each component d is scaled to 384d/4096: (d*2+d)<<7 = 384d, then an arithmetic shift
        // right by 12. For example d = 4096 gives 384, which is taken off the point's matching
        // halfword.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 7;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = a.ReadU32(c.SP + 36u);
        c.A1 = c.A1 - c.V0;
        a.WriteU32(c.SP + 48u, c.A1);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 7;
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 22u);
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = c.V1 - c.V0;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 7;
        a.WriteU32(c.SP + 52u, c.V1);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 24u);
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.SP + 56u, c.V1);
        c.V0 = a.ReadU32(c.S1);
        c.V0 = a.ReadU32(c.V0 + 32u);
        // The three results go to +92, +96 and +100 of the sub-record.
        a.WriteU32(c.V0 + 92u, c.A1);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU32(c.SP + 52u);
        a.WriteU32(c.V1 + 96u, c.V0);
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU32(c.SP + 56u);
        a.WriteU32(c.V1 + 100u, c.V0);
        c.RA = a.ReadU32(c.SP + 72u);
        c.S1 = a.ReadU32(c.SP + 68u);
        c.S0 = a.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

    /// <summary>
    /// Sets bit 0 of the flag halfword at +28 of the block's sub-record only when func_80076550(2)
    /// returns all ones and the word at +8 of a global object is zero; otherwise it clears the bit.
    /// It then passes the block's first word to func_8005605C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018ADC_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = 2148466688u;
        a.WriteU32(c.SP + 20u, c.S1);
        // S1 is read from a global slot, and only its word at +8 is used.
        c.S1 = a.ReadU32(c.V1 - 5768u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = 2u;
        c.RA = 2147584776u;
        MediEvil_game.func_80076550(c, m);
        c.V1 = uint.MaxValue;
        bool setVisible = false;
        if (c.V0 == c.V1) {
            c.V0 = a.ReadU32(c.S1 + 8u);
            setVisible = c.V0 == 0u;
        }
        c.V0 = a.ReadU32(c.S0);
        c.V1 = a.ReadU32(c.V0 + 32u);
        c.V0 = a.ReadU16(c.V1 + 28u);
        if (setVisible) {
            c.V0 = c.V0 | 1u;
        } else {
            // 65534 clears bit 0 only and keeps the other 15 bits of the halfword.
            c.V0 = c.V0 & 65534u;
        }
        a.WriteU16(c.V1 + 28u, (ushort)c.V0);
        c.A0 = a.ReadU32(c.S0);
        c.RA = 2147584876u;
        MediEvil_game.func_8005605C(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Passes the working block's first word in A0 to func_80056A18. Only RA is saved, in a 24-byte
    /// frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018B80_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0);
        c.RA = 2147584932u;
        MediEvil_game.func_80056A18(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same pattern as func_80018B80_td, but it calls func_80057104.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018BB4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0);
        c.RA = 2147584984u;
        MediEvil_game.func_80057104(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Prepares the working block. It copies a 16-byte table to the stack, picks an 8-byte entry
    /// using a byte of the owner's sub-object, and calls func_8005B078. It then saves a halfword
    /// from each of the four objects and sets block fields +32 through +44.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018BE8_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 88u;
        c.A0 = 73u;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 2147549184u;
        c.A2 = 25u;
        c.A3 = 0u;
        a.WriteU32(c.SP + 80u, c.RA);
        a.WriteU32(c.SP + 76u, c.S1);
        a.WriteU32(c.SP + 72u, c.S0);
        // Left/right word reads and writes copy 16 bytes from the fixed address in T3 into
        // SP+56..71, whatever the alignment of either side.
        c.T3 = c.V0 + 312u;
        c.T0 = a.ReadWordLeft(c.T0, c.T3 + 3u);
        c.T0 = a.ReadWordRight(c.T0, c.T3);
        c.T1 = a.ReadWordLeft(c.T1, c.T3 + 7u);
        c.T1 = a.ReadWordRight(c.T1, c.T3 + 4u);
        c.T2 = a.ReadWordLeft(c.T2, c.T3 + 11u);
        c.T2 = a.ReadWordRight(c.T2, c.T3 + 8u);
        a.WriteWordLeft(c.SP + 59u, c.T0);
        a.WriteWordRight(c.SP + 56u, c.T0);
        a.WriteWordLeft(c.SP + 63u, c.T1);
        a.WriteWordRight(c.SP + 60u, c.T1);
        a.WriteWordLeft(c.SP + 67u, c.T2);
        a.WriteWordRight(c.SP + 64u, c.T2);
        c.T0 = a.ReadWordLeft(c.T0, c.T3 + 15u);
        c.T0 = a.ReadWordRight(c.T0, c.T3 + 12u);
        a.WriteWordLeft(c.SP + 71u, c.T0);
        a.WriteWordRight(c.SP + 68u, c.T0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.S1 = a.ReadU32(c.V1 + 144u);
        // A1 = SP+56 + byte*8, so byte 0 picks SP+56 and byte 1 picks SP+64. Only 0 and 1 stay
        // inside the 16 copied bytes.
        c.A1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 4u;
        // Stack arguments are zeros at SP+16..24, the block at SP+28 and 4 at SP+32. The register
        // arguments are A0 = 73, A2 = 25 and A3 = 0.
        a.WriteU32(c.SP + 32u, c.V0);
        c.V0 = c.SP + 56u;
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 20u, 0u);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.SP + 28u, c.S1);
        c.A1 = c.A1 << 3;
        c.A1 = c.V0 + c.A1;
        c.RA = 2147585164u;
        MediEvil_game.func_8005B078(c, m);

        // The loop runs four times over 8-byte entries from the start of the block. Each entry's
        // first word points to an object, and that object's signed halfword at +2 is saved in the
        // entry's second word. func_80018D74 and func_80018E5C later write that halfword back.
        c.A0 = 0u;
        c.V1 = c.S1;
        while(true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.A0 = c.A0 + 1u;
            a.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.V1 + 8u;
        }
        c.V1 = c.V1 + 8u;
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
        // The sub-object's signed halfwords at +20, +22 and +24 form a vector at SP+40, passed in
        // A1 to func_800361B4 with A0 = A2 = 0. The word at the address it returns is stored at
        // block+32, which func_80018E94 compares against.
        a.WriteU32(c.SP + 40u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
        c.A0 = 0u;
        a.WriteU32(c.SP + 44u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.A1 = c.SP + 40u;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
        c.A2 = c.A0;
        a.WriteU32(c.SP + 48u, c.V0);
        c.RA = 2147585280u;
        MediEvil_game.func_800361B4(c, m);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.S1 + 32u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU32(c.V0 + 48u);
        // block+36 starts at 40 when the sub-object's word at +48 is nonzero, and at 0 otherwise.
        if(c.V0 != 0u) {
            c.V0 = 40u;
            a.WriteU32(c.S1 + 36u, c.V0);
        } else {
            c.V0 = 40u;
            a.WriteU32(c.S1 + 36u, 0u);
        }
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        // block+40 becomes 20 when the byte at +6, the one that chose the table entry, is nonzero,
        // and 19 otherwise. block+44 is cleared.
        if(c.V0 != 0u) {
            c.V0 = 20u;
        } else {
            c.V0 = 20u;
            c.V0 = 19u;
        }
        a.WriteU32(c.S1 + 40u, c.V0);
        a.WriteU32(c.S1 + 44u, 0u);
        c.RA = a.ReadU32(c.SP + 80u);
        c.S1 = a.ReadU32(c.SP + 76u);
        c.S0 = a.ReadU32(c.SP + 72u);
        c.SP = c.SP + 88u;
    }

    /// <summary>
    /// Updates the offset at block+36 once per call. While func_80018E94 returns 1, the offset
    /// rises by 8 up to 40; otherwise it falls by 12 to no less than 0. The offset is then added to
    /// each entry's saved halfword and written to that entry's object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018D74(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.RA = 2147585428u;
        func_80018E94(c, m);
        c.A0 = c.V0;
        c.V0 = 1u;
        if (c.A0 == c.V0) {
            c.V0 = a.ReadU32(c.S0 + 36u);
            if (c.V0 != 0u) {
                c.V1 = c.V0 + 8u;
            } else {
                c.V1 = c.V0 + 8u;
                c.V0 = a.ReadU32(c.S0 + 44u);
                if (c.V0 != 0u) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.S0 + 40u);
                    c.V0 = c.V0 - 5844u;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU8(c.V1 + 8u, (byte)c.A0);
                    a.WriteU32(c.S0 + 44u, c.A0);
                }
                c.V0 = a.ReadU32(c.S0 + 36u);
                c.V1 = c.V0 + 8u;
            }
            // The signed clamp holds the offset at 40 at most. For example 28 goes to 36, and then
            // 36+8 = 44 is cut to 40.
            c.V0 = (uint)((int)c.V1 < 41 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = 40u;
            }
            a.WriteU32(c.S0 + 36u, c.V1);
        } else {
            c.V0 = a.ReadU32(c.S0 + 36u);
            // Starting from 40, the offset goes 28, 16, 4 and then 0, because 4-12 is negative as
            // a signed value.
            c.V0 = c.V0 - 12u;
            if ((int)c.V0 < 0) {
                c.V0 = 0u;
            }
            a.WriteU32(c.S0 + 36u, c.V0);
            a.WriteU32(c.S0 + 44u, 0u);
        }
        c.A2 = 0u;
        c.A1 = c.S0;
        // For each entry, the object's halfword at +2 becomes the halfword at entry+4 plus the low
        // 16 bits of the offset, cut to 16 bits.
        while(true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A2 = c.A2 + 1u;
            c.A0 = a.ReadU32(c.A1);
            c.V0 = a.ReadU16(c.A1 + 4u);
            c.V1 = a.ReadU16(c.S0 + 36u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.A0 + 2u, (ushort)c.V0);
            c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 8u;
        }
        c.A1 = c.A1 + 8u;
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Writes each saved halfword back to +2 of its object without the offset. This undoes what
    /// func_80018D74 adds, and the method uses no stack frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018E5C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.A1 = 0u;
        c.A0 = a.ReadU32(c.V0 + 144u);
        while(true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = c.A1 + 1u;
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU16(c.A0 + 4u);
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 8u;
        }
        c.A0 = c.A0 + 8u;
    }

    /// <summary>
    /// Returns 1 in V0 only when two pointers match and a bit is clear, and 0 otherwise. The
    /// pointers are the word reached by following +128 twice from the object at +1328 of a global
    /// structure, and the block's word at +32. The bit is bit 20 (1048576) of that same object's
    /// word at +80.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018E94(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.V1 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.V0 = a.ReadU32(c.V1 + 164u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.V0 = a.ReadU32(c.V0 + 32u);
        if (c.V1 != c.V0) {
            c.V0 = 0u;
            return;
        }
        c.V0 = 0u;
        c.V1 = a.ReadU32(c.A0 + 80u);
        c.A0 = 1048576u;
        c.V1 = c.V1 & c.A0;
        if (c.V1 == 0u) {
            c.V0 = 1u;
            return;
        }
        // V0 is left at 0 when bit 20 is set.
        c.V0 = 1u;
        c.V0 = 0u;
    }

    /// <summary>
    /// Sets block+8 to the owner's object at +12 plus 48, then gets a value from
    /// func_800A8648(690). That value goes to func_800A8DC0 with owner+16, 128 and 0, and the
    /// result is stored at block+4 and passed with a global word to func_8009F530. Last, it calls
    /// func_80046D74 with A1 = 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018EE4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147585784u;
        MediEvil_game.func_80047FC8(c, m);
        c.S1 = 528482304u;
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.A0 = 690u;
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.V0 = c.V0 + 48u;
        a.WriteU32(c.S0 + 8u, c.V0);
        c.RA = 2147585816u;
        MediEvil_game.func_800A8648(c, m);
        c.A0 = c.V0;
        c.A2 = 128u;
        c.A1 = a.ReadU32(c.S1 + 164u);
        c.A3 = 0u;
        c.A1 = c.A1 + 16u;
        c.RA = 2147585840u;
        MediEvil_game.func_800A8DC0(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 9292u);
        c.A2 = 0u;
        a.WriteU32(c.S0 + 4u, c.A0);
        c.RA = 2147585864u;
        MediEvil_game.func_8009F530(c, m);
        c.V1 = a.ReadU32(c.S0 + 8u);
        c.V0 = 2148466688u;
        c.V1 = a.ReadU8(c.V1 + 2u);
        c.V0 = c.V0 - 5844u;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.V1 + 8u);
        // A0 is 2 when the byte in the global table is nonzero, and 1 otherwise. The byte is
        // indexed by the byte at +2 of the object at block+8, and func_80018D74 and func_80019044
        // write to the same table.
        if (c.V0 == 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A0 = 2u;
        }
        c.A1 = 1u;
        c.RA = 2147585912u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Calls func_80046D74 with (4, 1) or (3, 1) only under three conditions: a global halfword
    /// equals 1, bit 0 of a 48-byte table entry chosen by a global index is set, and the owner's
    /// signed byte at +92 is 1, or is 2 with a nonzero first byte at block+8. func_80047210 runs on
    /// every path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018F8C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 528482304u;
        c.V1 = 2148466688u;
        c.A2 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V1 - 9432u);
        c.A0 = 1u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU32(c.A2 + 144u);
        c.A1 = a.ReadU16(c.V0);
        c.A3 = a.ReadU32(c.V1 + 8u);
        if (c.A1 != c.A0) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V1 = 2148401152u;
            c.A0 = a.ReadU32(c.V0 + 12u);
            // The entry address is table + index*48, since (i*2+i)<<4 = 48i. For example index 2
            // reads the word 96 bytes in.
            c.V1 = c.V1 - 3324u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.V1 = (uint)(sbyte)a.ReadU8(c.A2 + 92u);
                bool playSound = false;
                // A1 holds the halfword already checked to be 1, so this tests for state 1.
                if (c.V1 == c.A1) {
                    c.V0 = 2u;
                    c.A0 = 4u;
                    playSound = true;
                } else {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.V0 = a.ReadU8(c.A3);
                        c.A0 = 3u;
                        playSound = c.V0 != 0u;
                    }
                }
                if (playSound) {
                    c.A1 = 1u;
                    c.RA = 2147586092u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
        }
        c.RA = 2147586100u;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Branches on the owner's signed byte at +92. State 1 clears the halfword at +18 of the object
    /// at block+4, and state 2 sets it to 40. States 3 and 4 write 20 to block+0; state 4 first
    /// sets a global table byte if bit 0 of byte +1 at block+8 is set. Other values change nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80019044(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = 2u;
        c.A1 = a.ReadU32(c.V0 + 144u);
        // The read is signed, so bytes 128..255 become negative, take the less-than-3 branch and
        // do nothing.
        c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.A2 = a.ReadU32(c.A1 + 8u);
        if (c.A0 == c.V1) {
            c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                if (c.A0 == c.V0) {
                    c.V0 = a.ReadU32(c.A1 + 4u);
                    a.WriteU16(c.V0 + 18u, (ushort)0);
                }
                return;
            }
            c.V0 = 3u;
            if (c.A0 == c.V0) {
                c.V0 = 4u;
            } else {
                c.V0 = 4u;
                if (c.A0 != c.V0) {
                    return;
                }
                c.V0 = a.ReadU8(c.A2 + 1u);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU8(c.A2 + 2u);
                    c.V0 = c.V0 - 5844u;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = 1u;
                    a.WriteU8(c.V1 + 8u, (byte)c.V0);
                }
            }
            c.V0 = 20u;
            a.WriteU32(c.A1, c.V0);
            return;
        }
        c.V1 = a.ReadU32(c.A1 + 4u);
        c.V0 = 40u;
        a.WriteU16(c.V1 + 18u, (ushort)c.V0);
    }

    /// <summary>
    /// Stores V0's low byte at V1+8 and writes 20 to the address in A1, taking all three values
    /// from registers as the caller left them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800190B4_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        a.WriteU8(c.V1 + 8u, (byte)c.V0);
        c.V0 = 20u;
        a.WriteU32(c.A1, c.V0);
    }

    /// <summary>
    /// Sets bit 8 (256) of the halfword at +10 of the object at block+4, the one func_80018EE4
    /// stores, and then calls func_80048214.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800190E8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 | 256u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.RA = 2147586332u;
        MediEvil_game.func_80048214(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
