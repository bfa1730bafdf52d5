/*
 * Draws a batch of screen-aligned quads for one object. First it loads a transform into the GTE.
 * It then walks an array of 40-byte elements, moves each element's position by values read from a
 * 64-entry word table at three wrapping phases, projects the point, and fills the matching 40-byte
 * entry of an output buffer. Each quad's half-sizes are two descriptor-derived numerators divided
 * by the projected depth. Each accepted entry is spliced into a linked list picked by that depth.
 * Callee-saved registers are spilled to an 80-byte frame on entry and reloaded on exit, so the
 * caller's S0–S7, FP and RA survive the call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ag
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FB4(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // Frame layout: offsets 40 to 76 hold the saved registers, 16 to 21 the three-halfword
        // vector fed to the GTE, 24 the projected screen XY word and 32 the projected depth.
        c.SP = c.SP - 80u;
        ps.WriteU32(c.SP + 76u, c.RA);
        ps.WriteU32(c.SP + 72u, c.FP);
        ps.WriteU32(c.SP + 68u, c.S7);
        ps.WriteU32(c.SP + 64u, c.S6);
        ps.WriteU32(c.SP + 60u, c.S5);
        ps.WriteU32(c.SP + 56u, c.S4);
        ps.WriteU32(c.SP + 52u, c.S3);
        ps.WriteU32(c.SP + 48u, c.S2);
        ps.WriteU32(c.SP + 44u, c.S1);
        ps.WriteU32(c.SP + 40u, c.S0);
        // From the object in A0, the word at offset 8 gives A2, and A2's word at 44 gives the
        // record A3 that supplies the descriptor index, scale, element array, count and phase
        // block read below.
        c.A2 = ps.ReadU32(c.A0 + 8u);
        c.A3 = ps.ReadU32(c.A2 + 44u);
        // Descriptor S3 comes from a pointer table whose base is read from a global word; the
        // index at A3+48 is scaled by 4 to address the entry.
        c.V1 = 2148466688u;
        c.V0 = ps.ReadU32(c.A3 + 48u);
        c.V1 = ps.ReadU32(c.V1 - 8812u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.S3 = ps.ReadU32(c.V0);
        c.S1 = c.A1;
        c.V0 = ps.ReadU8(c.S3 + 2u);
        c.A1 = ps.ReadU32(c.A3 + 44u);
        // FP becomes (descriptor byte 2 / 4 + 2) * scale and is later divided by depth to give the
        // half-width; e.g. byte 20 and scale 100 give (5 + 2) * 100 = 700.
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + 2u;
        long mulLo = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)mulLo;
        c.HI = (uint)(mulLo >> 32);
        c.FP = c.LO;
        // S7 becomes descriptor byte 3 * scale, which is later divided by depth to give the
        // half-height.
        c.V1 = ps.ReadU8(c.S3 + 3u);
        long mulLo2 = (long)(int)c.V1 * (long)(int)c.A1;
        c.LO = (uint)mulLo2;
        c.HI = (uint)(mulLo2 >> 32);
        c.S6 = ps.ReadU32(c.A3 + 32u);
        c.S5 = ps.ReadU16(c.A3 + 24u);
        c.V0 = 528482304u;
        c.V0 = ps.ReadU32(c.V0 + 4u);
        c.S2 = ps.ReadU32(c.A3 + 60u);
        // The output buffer is chosen by a global word used as an index into the object (times 4,
        // plus 12), giving S4, the first 40-byte output entry.
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = ps.ReadU16(c.A2 + 10u);
        c.S4 = ps.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 & 64u;
        c.S7 = c.LO;
        // Drawing only happens when bit 64 of the halfword at A2+10 and bit 4 of the halfword at
        // A3+2 are both clear; otherwise the function goes straight to restoring registers.
        if (c.V0 == 0u)
        {
            c.V0 = ps.ReadU16(c.A3 + 2u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u)
            {
                c.S0 = 528482304u;
            }
            else
            {
                // The three words at S1+180, +184 and +188 are negated into offsets 20, 24 and 28
                // of the structure that the global word at +52 points to.
                c.S0 = 528482304u;
                c.V0 = ps.ReadU32(c.S1 + 180u);
                c.A1 = ps.ReadU32(c.S0 + 52u);
                c.V0 = 0u - c.V0;
                ps.WriteU32(c.A1 + 20u, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 184u);
                c.S0 = c.S0 + 52u;
                c.V0 = 0u - c.V0;
                ps.WriteU32(c.A1 + 24u, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 188u);
                c.S1 = c.S1 + 160u;
                c.A0 = c.S1;
                c.V0 = 0u - c.V0;
                ps.WriteU32(c.A1 + 28u, c.V0);
                c.A1 = c.A1 + 20u;
                c.A2 = c.A1;
                c.RA = 2147557556u;
                // func_800A65F8 gets S1+160 in A0 and the negated vector's address in both A1 and
                // A2. GTE control registers 5–7 are loaded from that same vector afterwards, so
                // whatever the call leaves there is used.
                MediEvil_game.func_800A65F8(c, m);
                // Five words at S1+160 fill GTE control registers 0–4 and the vector fills 5–7.
                // Every Rtps in the loop relies on this state, so it must be set up before the
                // loop.
                c.T4 = ps.ReadU32(c.S1);
                c.T5 = ps.ReadU32(c.S1 + 4u);
                Gte.WriteControl(0, c.T4, 2147557564u);
                Gte.WriteControl(1, c.T5, 2147557568u);
                c.T4 = ps.ReadU32(c.S1 + 8u);
                c.T5 = ps.ReadU32(c.S1 + 12u);
                c.T6 = ps.ReadU32(c.S1 + 16u);
                Gte.WriteControl(2, c.T4, 2147557584u);
                Gte.WriteControl(3, c.T5, 2147557588u);
                Gte.WriteControl(4, c.T6, 2147557592u);
                c.S0 = ps.ReadU32(c.S0);
                c.T4 = ps.ReadU32(c.S0 + 20u);
                c.T5 = ps.ReadU32(c.S0 + 24u);
                Gte.WriteControl(5, c.T4, 2147557612u);
                c.T6 = ps.ReadU32(c.S0 + 28u);
                Gte.WriteControl(6, c.T5, 2147557620u);
                Gte.WriteControl(7, c.T6, 2147557624u);
                c.V0 = c.S5;
                // Three phases T5, T3 and T2 start from the words at S2. They advance only in
                // registers and are never written back to S2.
                c.T5 = ps.ReadU32(c.S2);
                c.T3 = ps.ReadU32(c.S2 + 4u);
                c.T2 = ps.ReadU32(c.S2 + 8u);
                // A zero element count draws nothing.
                if (c.V0 != 0u)
                {
                    c.S5 = c.S5 - 1u;
                    c.V0 = 2148401152u;
                    c.T6 = c.V0 - 11048u;
                    // T4 = 0x00FFFFFF and T7 = 0xFF000000 split a list word into its low 24-bit
                    // link and its high byte.
                    c.T4 = 16711680u;
                    c.T4 = c.T4 | 65535u;
                    c.T7 = 4278190080u;
                    // A3 points at an element's field at offset 32 and A2 at byte 26 of its output
                    // entry. Both step by 40 with S6 and S4, so the negative offsets below reach
                    // the earlier fields of the same element or entry.
                    c.A2 = c.S4 + 26u;
                    c.A3 = c.S6 + 32u;
                    for (;;)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32(c.A3);
                        // When the field at +32 is 97 or more, the words at element offsets 16, 20
                        // and 24 are each scaled by 216/256 through shifts and subtracts (v*7*4 -
                        // v = 27v, then *8, then an arithmetic shift right by 8); e.g. 256 becomes
                        // 216 and -256 becomes -216.
                        c.V0 = c.V0 < 97u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V1 = ps.ReadU32(c.A3 - 16u);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = ps.ReadU32(c.A3 - 12u);
                            c.V0 = (uint)((int)c.V0 >> 8);
                            ps.WriteU32(c.A3 - 16u, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = ps.ReadU32(c.A3 - 8u);
                            c.V0 = (uint)((int)c.V0 >> 8);
                            ps.WriteU32(c.A3 - 12u, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            ps.WriteU32(c.A3 - 8u, c.V0);
                        }
                        c.V0 = ps.ReadU32(c.A3);
                        // Elements whose field at +32 is zero are not projected, but their output
                        // slot and the phases still advance.
                        if (c.V0 != 0u)
                        {
                            // The vector at SP+16 starts from the signed halfwords at element
                            // offsets 2, 6 and 10, and Y gets table[T5] >> 12 added.
                            c.V0 = c.T5 << 2;
                            c.A0 = (uint)(short)ps.ReadU16(c.S6 + 2u);
                            ps.WriteU16(c.SP + 16u, (ushort)c.A0);
                            c.V1 = (uint)(short)ps.ReadU16(c.A3 - 26u);
                            ps.WriteU16(c.SP + 18u, (ushort)c.V1);
                            c.A1 = (uint)(short)ps.ReadU16(c.A3 - 22u);
                            c.V0 = c.V0 + c.T6;
                            ps.WriteU16(c.SP + 20u, (ushort)c.A1);
                            c.V0 = ps.ReadU32(c.V0);
                            c.V0 = (uint)((int)c.V0 >> 12);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.T3 << 2;
                            c.T0 = c.V0 + c.T6;
                            c.V0 = c.T2 << 2;
                            c.V0 = c.V0 + c.T6;
                            ps.WriteU16(c.SP + 18u, (ushort)c.V1);
                            c.V1 = ps.ReadU32(c.T0);
                            c.V0 = ps.ReadU32(c.V0);
                            // The X offset is ((table[T3] >> 10) * table[T2]) >> 16, using the low
                            // 32 bits of the product. Z uses table[(T2 + 16) & 63] in place of
                            // table[T2]; e.g. T2 = 50 reads entry 2.
                            c.V1 = (uint)((int)c.V1 >> 10);
                            long m2 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)m2;
                            c.HI = (uint)(m2 >> 32);
                            c.T8 = c.LO;
                            c.V0 = (uint)((int)c.T8 >> 16);
                            c.A0 = c.A0 + c.V0;
                            c.V0 = c.T2 + 16u;
                            c.V0 = c.V0 & 63u;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T6;
                            ps.WriteU16(c.SP + 16u, (ushort)c.A0);
                            c.V1 = ps.ReadU32(c.T0);
                            c.V0 = ps.ReadU32(c.V0);
                            c.V1 = (uint)((int)c.V1 >> 10);
                            long m3 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)m3;
                            c.HI = (uint)(m3 >> 32);
                            c.T8 = c.LO;
                            c.V0 = (uint)((int)c.T8 >> 16);
                            c.A1 = c.A1 + c.V0;
                            c.V0 = c.SP + 16u;
                            ps.WriteU16(c.SP + 20u, (ushort)c.A1);
                            // The vector's XY word and Z go into GTE data registers 0 and 1 before
                            // the projection. Register 19 is then stored at SP+32 as the depth
                            // used for sizing and list choice.
                            Gte.Write(0, ps.ReadU32(c.V0));
                            Gte.Write(1, ps.ReadU32(c.V0 + 4u));
                            NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32u;
                            ps.WriteU32(c.V0, Gte.Read(19));
                            c.V1 = ps.ReadU32(c.SP + 32u);
                            // An element is only kept when its depth is at least 3 and, by signed
                            // compare, below the halfword limit at global offset 142.
                            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = 528482304u;
                                c.V0 = ps.ReadU16(c.V0 + 142u);
                                c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    if (c.V1 != 0u)
                                    {
                                        if (c.FP == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                                        {
                                            c.LO = 0x80000000u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)c.FP / (int)c.V1);
                                            c.HI = (uint)((int)c.FP % (int)c.V1);
                                        }
                                    }
                                    // The half-width A1 is FP / depth; e.g. 700 / 100 = 7. Its low
                                    // 16 bits, sign-extended, must be below 96, or the element is
                                    // dropped with nothing written.
                                    c.A1 = c.LO;
                                    c.V0 = c.A1 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.SP + 24u;
                                        if (c.V1 != 0u)
                                        {
                                            if (c.S7 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.S7 / (int)c.V1);
                                                c.HI = (uint)((int)c.S7 % (int)c.V1);
                                            }
                                        }
                                        // The half-height T1 is S7 / depth.
                                        c.T1 = c.LO;
                                        // The projected screen XY (register 14) is written to
                                        // SP+24 both through memory and through
                                        // NativeProjection.Store.
                                        uint t = Gte.Read(14);
                                        uint u = c.V0;
                                        ps.WriteU32(u, t);
                                        NativeProjection.Store(14, u, t, false);
                                        // Entry byte 4 is cleared. Byte 5 is table[T3] >> 8
                                        // clamped to 64..160; e.g. 200 gives 160 and 10 gives 64.
                                        ps.WriteU8(c.A2 - 22u, 0);
                                        c.V0 = ps.ReadU32(c.T0);
                                        c.V1 = (uint)((int)c.V0 >> 8);
                                        c.V0 = (int)c.V1 < 161 ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = (int)c.V1 < 64 ? 1u : 0u;
                                        }
                                        else
                                        {
                                            c.V0 = (int)c.V1 < 64 ? 1u : 0u;
                                            c.V1 = 160u;
                                            c.V0 = (int)c.V1 < 64 ? 1u : 0u;
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = 64u;
                                        }
                                        ps.WriteU8(c.A2 - 21u, (byte)c.V1);
                                        c.V0 = ps.ReadU32(c.A3);
                                        c.V1 = c.V0 << 1;
                                        // Entry byte 6 is min(2 * field32, 8) on the unsigned
                                        // doubled value; e.g. 3 gives 6 and 10 gives 8.
                                        c.V0 = c.V1 < 9u ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = c.T3 >> 3;
                                        }
                                        else
                                        {
                                            c.A0 = c.T3 >> 3;
                                            c.V1 = 8u;
                                        }
                                        ps.WriteU8(c.A2 - 20u, (byte)c.V1);
                                        // The descriptor words at +4 and +8 are copied to entry
                                        // offsets 12 and 20, and their low bytes are overwritten
                                        // just below.
                                        c.V0 = ps.ReadU32(c.S3 + 4u);
                                        c.A0 = c.A0 & 3u;
                                        ps.WriteU32(c.A2 - 14u, c.V0);
                                        c.V0 = ps.ReadU32(c.S3 + 8u);
                                        c.V1 = c.A0 << 3;
                                        ps.WriteU32(c.A2 - 6u, c.V0);
                                        c.V0 = ps.ReadU8(c.S3 + 4u);
                                        // The byte is descriptor byte 4 plus 9 * ((T3 >> 3) & 3),
                                        // so it takes one of four values 9 apart; e.g. T3 = 26
                                        // gives 26 >> 3 = 3, & 3 = 3, so +27. It goes to offsets
                                        // 12 and 28, its value plus 8 goes to 20 and 36, and
                                        // descriptor bytes 13 and 15 go to 29 and 37.
                                        c.V1 = c.V1 + c.A0;
                                        c.V0 = c.V0 + c.V1;
                                        ps.WriteU8(c.A2 + 2u, (byte)c.V0);
                                        ps.WriteU8(c.A2 - 14u, (byte)c.V0);
                                        c.V0 = c.V0 + 8u;
                                        ps.WriteU8(c.A2 + 10u, (byte)c.V0);
                                        ps.WriteU8(c.A2 - 6u, (byte)c.V0);
                                        c.V0 = ps.ReadU8(c.S3 + 13u);
                                        ps.WriteU8(c.A2 + 3u, (byte)c.V0);
                                        c.V0 = ps.ReadU8(c.S3 + 15u);
                                        ps.WriteU8(c.A2 + 11u, (byte)c.V0);
                                        // The corners are the screen point ± the half-sizes,
                                        // truncated to 16 bits. They are stored in order at
                                        // offsets 8, 16, 24 and 32 as (x−w, y−h), (x+w, y−h),
                                        // (x−w, y+h), (x+w, y+h).
                                        c.V0 = ps.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 - c.A1;
                                        ps.WriteU16(c.A2 - 18u, (ushort)c.V0);
                                        ps.WriteU16(c.A2 - 2u, (ushort)c.V0);
                                        c.V0 = ps.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 + c.A1;
                                        ps.WriteU16(c.A2 - 10u, (ushort)c.V0);
                                        ps.WriteU16(c.A2 + 6u, (ushort)c.V0);
                                        c.V0 = ps.ReadU16(c.SP + 26u);
                                        c.V0 = c.V0 - c.T1;
                                        ps.WriteU16(c.A2 - 16u, (ushort)c.V0);
                                        ps.WriteU16(c.A2 - 8u, (ushort)c.V0);
                                        c.V0 = ps.ReadU16(c.SP + 26u);
                                        c.V0 = c.V0 + c.T1;
                                        ps.WriteU16(c.A2 + 8u, (ushort)c.V0);
                                        ps.WriteU16(c.A2, (ushort)c.V0);
                                        // Head insertion into the list for this depth, whose slot
                                        // is [global+156] + depth * 4. The slot's low 24 bits
                                        // become S4's link, then S4's low 24 bits replace the
                                        // slot's link, and both high bytes are kept. Later
                                        // elements at the same depth therefore come before earlier
                                        // ones in that list.
                                        c.V0 = 528482304u;
                                        c.A0 = ps.ReadU32(c.SP + 32u);
                                        c.V0 = ps.ReadU32(c.V0 + 156u);
                                        c.V1 = ps.ReadU32(c.S4);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = ps.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T7;
                                        c.V0 = c.V0 & c.T4;
                                        c.V1 = c.V1 | c.V0;
                                        ps.WriteU32(c.S4, c.V1);
                                        c.V0 = ps.ReadU32(c.A0);
                                        c.V1 = c.S4 & c.T4;
                                        c.V0 = c.V0 & c.T7;
                                        c.V0 = c.V0 | c.V1;
                                        ps.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // All four pointers step by the 40-byte stride. The phases advance by 7, 7
                        // and 4 modulo 64; e.g. T5 = 60 becomes 67 & 63 = 3.
                        c.A3 = c.A3 + 40u;
                        c.S6 = c.S6 + 40u;
                        c.A2 = c.A2 + 40u;
                        c.S4 = c.S4 + 40u;
                        c.V0 = c.T5 + 7u;
                        c.T5 = c.V0 & 63u;
                        c.V0 = c.T3 + 7u;
                        c.T3 = c.V0 & 63u;
                        c.V0 = c.T2 + 4u;
                        c.T2 = c.V0 & 63u;
                        // Because S5 was reduced by one before the loop, the body runs exactly
                        // count times; e.g. count 2 leaves 1, runs once and drops to 0, then runs
                        // again and breaks.
                        c.V0 = c.S5;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S5 = c.S5 - 1u;
                    }
                    c.S5 = c.S5 - 1u;
                }
                else
                {
                    c.S5 = c.S5 - 1u;
                }
            }
        }
        // The registers spilled on entry are reloaded from the same offsets, and the frame is
        // released.
        c.RA = ps.ReadU32(c.SP + 76u);
        c.FP = ps.ReadU32(c.SP + 72u);
        c.S7 = ps.ReadU32(c.SP + 68u);
        c.S6 = ps.ReadU32(c.SP + 64u);
        c.S5 = ps.ReadU32(c.SP + 60u);
        c.S4 = ps.ReadU32(c.SP + 56u);
        c.S3 = ps.ReadU32(c.SP + 52u);
        c.S2 = ps.ReadU32(c.SP + 48u);
        c.S1 = ps.ReadU32(c.SP + 44u);
        c.S0 = ps.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
}
