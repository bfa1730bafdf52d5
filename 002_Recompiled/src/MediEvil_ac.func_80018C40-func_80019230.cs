/*
 * These routines work on an emulated CPU context and its memory. Arguments travel in A0–A3 and
 * results come back in V0. Routines that call others first lower SP to make a frame, store RA and
 * any S registers they change there, and reload them before returning. Two global pointers are
 * used throughout: the word at 0x800f0000-9412, whose +1328 field feeds several calls, and the
 * word at 0x1f800000+164, whose +144 field holds the address of a slot. func_80018E54 stores a
 * newly created object in that slot; func_80018EE8 and func_80019230 pass the object on only when
 * the slot is nonzero; func_80019038 writes zero to the slot and fills the record that begins
 * there.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_ac {

    /// <summary>
    /// Computes a base position and then two per-entry positions, writing them into two 104-byte
    /// entries reached through the +32 pointer of the structure passed in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018C40(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The 72-byte frame keeps RA and S0–S6 at offsets 40–68. SP+16..24 holds three summed
        // words, and SP+32..36 holds three halfwords built from the first sums.
        c.SP -= 72u;
        a.WriteU32(c.SP + 56u, c.S4);
        // S4 keeps the caller's A0 for the whole routine. Its +32 pointer is read again before
        // every store in the loop, so a change to it made by a callee takes effect.
        c.S4 = c.A0;
        c.A0 = 318u;
        a.WriteU32(c.SP + 68u, c.RA);
        a.WriteU32(c.SP + 64u, c.S6);
        a.WriteU32(c.SP + 60u, c.S5);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.RA = 0x80018c70u;
        // The V0 returned by func_800A8648 for 318 leads, through its +24 field, to a word loaded
        // into S6. S6 is the base of the 44-byte records that the loop indexes.
        MediEvil_game.func_800A8648(c, m);
        c.A1 = 0u;
        c.S0 = 0x800f0000u;
        c.V1 = a.ReadU32(c.S0 - 9412u);
        c.V0 = a.ReadU32(c.V0 + 24u);
        c.A0 = a.ReadU32(c.V1 + 1328u);
        c.S6 = a.ReadU32(c.V0);
        c.A2 = 1u;
        c.RA = 0x80018c90u;
        MediEvil_game.func_8003B27C(c, m);
        c.V1 = a.ReadU32(c.S0 - 9412u);
        c.V1 = a.ReadU32(c.V1 + 1328u);
        c.S1 = c.V0;
        c.V0 = a.ReadU32(c.V1 + 124u);
        c.A0 = c.S1;
        c.A1 = a.ReadU32(c.V0 + 4u);
        c.A2 = c.SP + 16u;
        c.A1 = c.A1 + 64u;
        c.RA = 0x80018cb8u;
        // func_800A4880 fills three words at SP+16..24 from S1 and a source address of the +124
        // object's +4 pointer plus 64. The next steps add S1's words at +20, +24 and +28 to them.
        MediEvil_game.func_800A4880(c, m);
        c.V0 = a.ReadU32(c.SP + 16u);
        c.V1 = a.ReadU32(c.S1 + 20u);
        c.S5 = 0u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.SP + 20u);
        c.V1 = a.ReadU32(c.S1 + 24u);
        c.S2 = c.S5;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU32(c.SP + 24u);
        c.V1 = a.ReadU32(c.S1 + 28u);
        // Only the 16-bit value at the start of each sum is kept at SP+32..36. These are not
        // updated inside the loop. Each pass stores them sign-extended at entry +92..+100, so a
        // halfword of 0xFFFF becomes 0xFFFFFFFF.
        c.A0 = a.ReadU16(c.SP + 20u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = 0x80020000u;
        c.V1 = a.ReadU16(c.SP + 16u);
        c.A1 = a.ReadU16(c.SP + 24u);
        // S3 starts at 0x8001C194, a table of index words. It advances by 4 each pass, so the two
        // passes use the first two words.
        c.S3 = c.V0 - 15980u;
        a.WriteU16(c.SP + 34u, unchecked((ushort)(c.A0)));
        a.WriteU16(c.SP + 32u, unchecked((ushort)(c.V1)));
        a.WriteU16(c.SP + 36u, unchecked((ushort)(c.A1)));
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 0x1f800000u;
            c.V1 = a.ReadU32(c.S3);
            // This A0, read from 0x1f800000+164, becomes the first argument of func_8003B27C. The
            // index halfword read below is the second argument.
            c.A0 = a.ReadU32(c.V0 + 164u);
            // The shifts and adds multiply the index by 44: 2x+x=3x, then 12x, then 11x, then 44x.
            // Index 2 therefore gives S6+88, and the pointer is read from S6+124.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S6;
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.A1 = a.ReadU16(c.S3);
            c.S0 = a.ReadU32(c.V0 + 4u);
            c.A2 = 0u;
            c.RA = 0x80018d48u;
            MediEvil_game.func_8003B27C(c, m);
            c.S1 = c.V0;
            c.A0 = c.S1;
            c.A2 = c.SP + 16u;
            c.A1 = c.S0;
            c.RA = 0x80018d5cu;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = a.ReadU32(c.SP + 16u);
            c.V0 = a.ReadU32(c.S1 + 20u);
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.SP + 20u);
            a.WriteU32(c.SP + 16u, c.A0);
            c.V1 = a.ReadU32(c.S1 + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.SP + 24u);
            c.V1 = a.ReadU32(c.S1 + 28u);
            // S3 moves to the next table word before the stores, but the index used for this pass
            // has already been read.
            c.S3 = c.S3 + 4u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 24u, c.V0);
            // S2 is the entry offset: 0 on the first pass and 104 on the second. On the second
            // pass the sums land at +164, +168 and +172 from the +32 pointer, and the halfwords at
            // +196, +200 and +204.
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.S5 = c.S5 + 1u;
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 60u, c.A0);
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 64u, c.V1);
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 68u, c.V1);
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.V1 = (uint)(short)a.ReadU16(c.SP + 32u);
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 92u, c.V1);
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.V1 = (uint)(short)a.ReadU16(c.SP + 34u);
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 96u, c.V1);
            c.V0 = a.ReadU32(c.S4 + 32u);
            c.V1 = (uint)(short)a.ReadU16(c.SP + 36u);
            c.V0 = c.S2 + c.V0;
            a.WriteU32(c.V0 + 100u, c.V1);
            // S5 counts passes. After the first pass it is 1, so the loop continues. After the
            // second it is 2, so the loop stops before S2 is advanced again.
            c.V0 = (uint)(c.S5 < 2u ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S2 = c.S2 + 104u;
        }
        c.S2 = c.S2 + 104u;
        c.RA = a.ReadU32(c.SP + 68u);
        c.S6 = a.ReadU32(c.SP + 64u);
        c.S5 = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 72u;
    }
    /// <summary>
    /// Calls func_8002EB88 with A0=1, A1=1 and A2=30, preserving only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018E2C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 1u;
        c.A1 = c.A0;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 30u;
        c.RA = 0x80018e44u;
        MediEvil_game.func_8002EB88(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Builds a parameter block on the stack, obtains an object from func_800A403C, stores the
    /// object in the slot at (0x1f800000+164)-&gt;+144, and passes the block and the object to
    /// func_800534A4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018E54(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S1);
        c.S1 = 0x1f800000u;
        c.A0 = 76u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.A1 = 0u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        // S0 is the slot address, not its contents. The object returned in V0 is written there
        // after the call.
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V0 = 2u;
        // The block at SP+16 is laid out as bytes 0, 2, 0, 16, then the word 0xFFFFFFFF at +20,
        // then bytes 118, 86 and 4 at +24..+26.
        a.WriteU8(c.SP + 17u, unchecked((byte)(c.V0)));
        c.V0 = 16u;
        a.WriteU8(c.SP + 19u, unchecked((byte)(c.V0)));
        c.V0 = 4294967295u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 118u;
        a.WriteU8(c.SP + 24u, unchecked((byte)(c.V0)));
        c.V0 = 86u;
        a.WriteU8(c.SP + 25u, unchecked((byte)(c.V0)));
        c.V0 = 4u;
        a.WriteU8(c.SP + 16u, 0);
        a.WriteU8(c.SP + 18u, 0);
        a.WriteU8(c.SP + 26u, unchecked((byte)(c.V0)));
        c.RA = 0x80018eb4u;
        MediEvil_game.func_800A403C(c, m);
        c.A0 = c.SP + 16u;
        c.A2 = a.ReadU32(c.S1 + 164u);
        c.V1 = 8u;
        a.WriteU32(c.S0, c.V0);
        // Marks the start of the new object with the halfword 8 before func_800534A4 receives it.
        // A1 is read back from the slot, which now holds the same object.
        a.WriteU16(c.V0, unchecked((ushort)(c.V1)));
        c.A1 = a.ReadU32(c.S0);
        c.A2 = c.A2 + 16u;
        c.RA = 0x80018ed4u;
        // A2 is the +16 field address of the object found at 0x1f800000+164.
        MediEvil_game.func_800534A4(c, m);
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// If the slot at (0x1f800000+164)-&gt;+144 holds an object, passes that object's +60 word to
    /// func_800524D8 and then the object itself to func_80053A48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018EE8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1f800000u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0u) {
            c.A0 = a.ReadU32(c.V0 + 60u);
            c.RA = 0x80018f20u;
            MediEvil_game.func_800524D8(c, m);
            c.A0 = a.ReadU32(c.S0);
            c.RA = 0x80018f2cu;
            MediEvil_game.func_80053A48(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Calls func_80047F60 with the +1328 field of the global at 0x800f0000-9412, then
    /// func_800485EC. Next it updates the object found at 0x1f800000+164 and its +128 sub-object.
    /// Finally it calls func_80047F98 and func_8004E820.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018F3C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800f0000u;
        c.V0 = a.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.RA = 0x80018f58u;
        MediEvil_game.func_80047F60(c, m);
        // As signed values these three arguments are -17186, -65 and -7729.
        c.A0 = 4294950110u;
        c.A1 = 4294967231u;
        c.A2 = 4294959567u;
        c.A3 = 1u;
        c.RA = 0x80018f6cu;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 0x1f800000u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = 1859u;
        a.WriteU16(c.V1 + 66u, unchecked((ushort)(c.V0)));
        c.A1 = a.ReadU32(c.A0 + 128u);
        c.V0 = a.ReadU32(c.A1);
        c.V1 = 131072u;
        // 131072 is bit 17. The OR sets only that bit in the sub-object's first word.
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A1, c.V0);
        c.V0 = 512u;
        a.WriteU16(c.A0 + 48u, unchecked((ushort)(c.V0)));
        c.RA = 0x80018fa8u;
        MediEvil_game.func_80047F98(c, m);
        // A0 = 0x8001C2E4.
        c.A0 = 0x80020000u;
        c.A0 = c.A0 - 15644u;
        c.RA = 0x80018fb4u;
        MediEvil_game.func_8004E820(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Advances a state word at 0x800f0000-9200, provided the object pointer at 0x800f0000-9356 is
    /// nonzero. The state goes from 0 to 1 when the object's +8 field is 1, and from 1 to 2 when
    /// bit 1 of the object's first word is set. Starting from 0, with +8 equal to 1 and that bit
    /// set, one call moves the state 0→1→2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018FC4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800f0000u;
        c.V0 = a.ReadU32(c.V0 - 9356u);
        if (c.V0 == 0u) return;
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 0x800f0000u;
        } else {
            c.V0 = 0x800f0000u;
            c.A0 = 0x800f0000u;
            c.V0 = a.ReadU32(c.A0 - 9200u);
            if (c.V0 != 0u) {
                c.V0 = 0x800f0000u;
            } else {
                c.V0 = 0x800f0000u;
                // V1 holds 1 here, the value just compared.
                a.WriteU32(c.A0 - 9200u, c.V1);
            }
        }
        c.V0 = a.ReadU32(c.V0 - 9356u);
        c.V0 = a.ReadU32(c.V0);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) {
            c.A0 = 0x800f0000u;
            return;
        }
        c.A0 = 0x800f0000u;
        c.V1 = a.ReadU32(c.A0 - 9200u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 2u;
            return;
        }
        c.V0 = 2u;
        a.WriteU32(c.A0 - 9200u, c.V0);
    }
    /// <summary>
    /// Prepares the record at the slot address held in (0x1f800000+164)-&gt;+144. It calls a
    /// sequence of routines, picks a mode for func_80046D74, and then writes fixed values into the
    /// record and into the object's +90 field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019038(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 0x1f800000u;
        c.V0 = a.ReadU32(c.S3 + 164u);
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S1 is the object's +12 pointer plus 48. Its halfword at +6 is tested below.
        c.S1 = a.ReadU32(c.V0 + 12u);
        c.S2 = a.ReadU32(c.V0 + 144u);
        c.S1 = c.S1 + 48u;
        c.RA = 0x80019068u;
        MediEvil_game.func_80047FC8(c, m);
        c.A1 = 0u;
        c.A0 = a.ReadU32(c.S3 + 164u);
        c.A2 = c.A1;
        c.RA = 0x80019078u;
        MediEvil_game.func_800361B4(c, m);
        // func_800234C4 receives the record's +20 address, the V0 returned by func_800361B4
        // (called with the object and two zeros), and 20. func_8004B808 then receives the same +20
        // address.
        c.S0 = c.S2 + 20u;
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.A2 = 20u;
        c.RA = 0x8001908cu;
        MediEvil_game.func_800234C4(c, m);
        c.A0 = c.S0;
        c.RA = 0x80019094u;
        MediEvil_game.func_8004B808(c, m);
        // A0 is 1 unless both conditions hold: S1+6 is nonzero and bit 9 (512) of the object's +72
        // word is clear. In that case A0 is 3.
        c.V0 = a.ReadU16(c.S1 + 6u);
        if (c.V0 == 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.V0 = a.ReadU32(c.S3 + 164u);
            c.V0 = a.ReadU32(c.V0 + 72u);
            c.V0 = c.V0 & 512u;
            if (c.V0 == 0u) {
                c.A0 = 3u;
            }
        }
        c.A1 = 1u;
        c.RA = 0x800190ccu;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1f800000u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 1u;
        // Writing 0 at S2+0 clears the slot word that func_80018E54 fills and that func_80018EE8
        // and func_80019230 test.
        a.WriteU32(c.S2, 0u);
        a.WriteU16(c.V1 + 90u, unchecked((ushort)(c.V0)));
        c.V0 = 247u;
        a.WriteU32(c.S2 + 4u, c.V0);
        c.V0 = 6u;
        a.WriteU8(c.S2 + 8u, unchecked((byte)(c.V0)));
        c.V0 = 20u;
        a.WriteU8(c.S2 + 9u, unchecked((byte)(c.V0)));
        a.WriteU16(c.S2 + 10u, 0);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Repeats func_80019038 from the bit-9 test onward, without building a frame. On entry V0 must
    /// hold the +72 word, A0 must already be 1, S2 must point at the record, and SP must point at a
    /// 40-byte frame laid out like func_80019038's, because this routine reloads RA and S0–S3 from
    /// it and pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800190B4_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.V0 & 512u;
        if (c.V0 == 0u) {
            c.A0 = 3u;
        }
        c.A1 = 1u;
        c.RA = 0x800190ccu;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1f800000u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 1u;
        a.WriteU32(c.S2, 0u);
        a.WriteU16(c.V1 + 90u, unchecked((ushort)(c.V0)));
        c.V0 = 247u;
        a.WriteU32(c.S2 + 4u, c.V0);
        c.V0 = 6u;
        a.WriteU8(c.S2 + 8u, unchecked((byte)(c.V0)));
        c.V0 = 20u;
        a.WriteU8(c.S2 + 9u, unchecked((byte)(c.V0)));
        a.WriteU16(c.S2 + 10u, 0);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Calls func_800482FC with A0=0 only when the incoming A0 is 1 and the signed byte at +92 of
    /// the object at 0x1f800000+164 equals 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019118(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 1u;
        if (c.A0 != c.V0) {
            a.WriteU32(c.SP + 16u, c.RA);
        } else {
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 0x1f800000u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // The byte is sign-extended, so 0xFF reads as -1, not 255. Only the exact value 3
            // matches.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = 3u;
            if (c.V1 == c.V0) {
                c.A0 = 0u;
                c.RA = 0x8001914cu;
                MediEvil_game.func_800482FC(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Chooses one of four calls based on the object at 0x800f0000-9432. If its first halfword is
    /// not 1, func_80047210 is called. Otherwise the object's +4 pointer is checked: when the
    /// halfword at +4 of that pointer's +12 object is 11, func_80019728 is called. When bit 5 of
    /// the byte at +52 is set, func_80048548 is called. In the remaining case func_80066E28 is
    /// called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001915C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800f0000u;
        c.A0 = a.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.V1 = a.ReadU16(c.A0);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.A0 = a.ReadU32(c.A0 + 4u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 11u;
            if (c.V1 == c.V0) {
                c.RA = 0x800191a4u;
                func_80019728(c, m);
            } else {
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 & 32u;
                if (c.V0 != 0u) {
                    c.V0 = 0x800e0000u;
                    c.A0 = a.ReadU8(c.V0 - 32634u);
                    c.A1 = 1u;
                    c.RA = 0x800191ccu;
                    MediEvil_game.func_80048548(c, m);
                } else {
                    c.V0 = 0x800e0000u;
                    c.V0 = 0x800f0000u;
                    c.V1 = 0x800e0000u;
                    c.V1 = c.V1 - 32664u;
                    c.V0 = a.ReadU32(c.V0 - 9412u);
                    c.A1 = 0u;
                    c.A0 = a.ReadU32(c.V0 + 12u);
                    c.A2 = c.A1;
                    // Multiplies the index by 6 (2x, 3x, 6x) to step through 6-byte rows at
                    // 0x800e0000-32664. Index 3 reads the byte at offset 18.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = a.ReadU8(c.V0);
                    c.A3 = c.A1;
                    // func_80066E28 receives a fifth argument of 0 through the stack slot at
                    // SP+16. A1–A3 are also 0.
                    a.WriteU32(c.SP + 16u, 0u);
                    c.RA = 0x80019210u;
                    MediEvil_game.func_80066E28(c, m);
                }
            }
        } else {
            c.RA = 0x80019220u;
            MediEvil_game.func_80047210(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
        /// <summary>
        /// Passes the object in the slot at (0x1f800000+164)-&gt;+144 to DestroyFragments, but only
        /// when the slot is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019230(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1f800000u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.V0);
            if (c.A0 != 0u) {
                c.RA = 0x80019260u;
                MediEvil_game.DestroyFragments(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
