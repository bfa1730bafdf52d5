/*
 * Projects one four-corner face through Gte and then either drops it or writes a 52-byte output
 * block at A0. The face record is at A1, and its corner indices select 8-byte vertex entries at
 * A2. A face is dropped by its Nclip results, by comparing the smallest of Gte registers 16–19
 * with the halfword at V0+36, by its NearOtz result, or by its combined CullBias bits. An accepted
 * face is linked into the table at S5 at a slot chosen from its shifted, clamped value. It is
 * linked whole, tagged with S7, or split into four 40-byte records around averaged centre values,
 * tagged with S6. The stack frame at SP carries state across the hand-off to
 * MediEvil_game.func_80021DEC, and a finishing path that restores registers runs when V1 < A0 or
 * S2 reaches the limit at SP+88.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

public static partial class CullPatch
{
    /// <summary>
    /// Inputs arrive in CpuContext registers: A1 is the face record, A2 the vertex base, A0 the
    /// output write pointer, V0 a record read at +36 and written at +16 and +52, and T9 the face
    /// flags written back to A1+10. S2 counts accepted faces against the limit at SP+88.
    /// </summary>
    public static void func_800223F0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Each signed 16-bit corner index is scaled by 8 and added to A2. For example, index 5
        // addresses A2+40, and the +4 and +6 reads below use the same entry.
        c.T0 = (uint)(short)mem.ReadU16(c.A1);
        c.T1 = (uint)(short)mem.ReadU16(c.A1 + 2);
        c.T2 = (uint)(short)mem.ReadU16(c.A1 + 4);
        c.T3 = (uint)(short)mem.ReadU16(c.A1 + 6);

        c.T0 <<= 3;
        c.T1 <<= 3;
        c.T2 <<= 3;
        c.T3 <<= 3;

        c.T0 += c.A2;
        c.T1 += c.A2;
        c.T2 += c.A2;
        c.T3 += c.A2;

        // Only the first three vertices go to registers 0–5 before Rtpt. The fourth vertex's two
        // words wait in T4/T5 and are loaded into registers 0–1 only after Rtpt and the first
        // Nclip have run.
        Gte.Write(0, mem.ReadU32(c.T0));
        Gte.Write(1, mem.ReadU32(c.T0 + 4));
        Gte.Write(2, mem.ReadU32(c.T1));
        Gte.Write(3, mem.ReadU32(c.T1 + 4));
        Gte.Write(4, mem.ReadU32(c.T2));
        Gte.Write(5, mem.ReadU32(c.T2 + 4));

        c.T4 = mem.ReadU32(c.T3);
        c.T5 = mem.ReadU32(c.T3 + 4);

        NativeProjection.Rtpt(12);

        // The halfword at offset 6 of each vertex entry is saved in SP+68, 72, 76 and 80, in
        // corner order. The per-corner packing further down reads them back one at a time.
        c.T0 = mem.ReadU16(c.T0 + 6);
        c.T1 = mem.ReadU16(c.T1 + 6);
        c.T2 = mem.ReadU16(c.T2 + 6);
        c.T3 = mem.ReadU16(c.T3 + 6);

        mem.WriteU32(c.SP + 68, c.T0);
        mem.WriteU32(c.SP + 72, c.T1);
        mem.WriteU32(c.SP + 76, c.T2);
        mem.WriteU32(c.SP + 80, c.T3);

        Gte.Nclip();

        Gte.Write(0, c.T4);
        Gte.Write(1, c.T5);

        // T5 becomes the mask for the CullBias test: 0xff000000 combined with CullMaskX.
        c.T5 = 0xff000000;

        // Register 12 is saved before Rtps because the four corner words written to A0+8, 20, 32
        // and 44 later are this saved value followed by registers 12–14 as read after Rtps.
        mem.WriteU32(c.SP + 84, Gte.Read(12));

        c.T5 = c.T5 | CullMaskX;

        c.T0 = Gte.Read(24);

        NativeProjection.Rtps(12);

        c.T2 = mem.ReadU32(c.SP + 88);

        // The finishing code after this block runs when V1 < A0 (signed), or when S2 is not below
        // the limit loaded from SP+88. Only otherwise is a face examined.
        c.At = ((int)c.V1 < (int)c.A0) ? 1u : 0u;

        if (c.At != 0)
        {
            c.T1 = ((int)c.S2 < (int)c.T2) ? 1u : 0u;
        }
        else
        {
            c.T1 = ((int)c.S2 < (int)c.T2) ? 1u : 0u;

            // The first Nclip result is saved here and replaced if a second Nclip runs. Later its
            // halved magnitude decides whether the face is subdivided.
            mem.WriteU32(c.SP + 168, c.T0);

            if (c.T1 != 0u)
            {
                // Bits 3 and 4 of T9 (values 8 and 16) are kept in At to choose how the depth
                // value is formed further down.
                c.At = c.T9 & 24;

                // A face with a positive first Nclip result continues. One whose result is zero or
                // negative is tested again, and continues only if that second result is negative.
                // For example, results 0 then 0 drop the face.
                if ((int)(c.T0) <= 0)
                {
                    Gte.Nclip();

                    c.T0 = Gte.Read(24);

                    mem.WriteU32(c.SP + 168, c.T0);

                    if ((int)(c.T0) >= 0)
                    {
                        MediEvil_game.func_80021DEC(c, m);
                        return;
                    }
                }

                // Three compare-and-select steps leave the signed minimum of registers 16–19 in
                // T0. For example, 300, 250, 400, 280 gives 250.
                c.T0 = Gte.Read(16);
                c.T1 = Gte.Read(17);

                c.T3 = ((int)c.T0 < (int)c.T1) ? 1u : 0u;
                if (c.T3 != 0u) { c.T2 = c.T0; } else { c.T2 = c.T1; }

                c.T0 = Gte.Read(18);

                c.T3 = ((int)c.T0 < (int)c.T2) ? 1u : 0u;
                if (c.T3 != 0u) { c.T1 = c.T0; } else { c.T1 = c.T2; }

                c.T2 = Gte.Read(19);

                c.T3 = ((int)c.T1 < (int)c.T2) ? 1u : 0u;
                if (c.T3 != 0u) { c.T0 = c.T1; } else { c.T0 = c.T2; }

                c.T2 = c.T0;
                c.T1 = (uint)(short)mem.ReadU16(c.V0 + 36);
                // The face continues only if that minimum is strictly below the signed halfword at
                // V0+36. With a limit of 260, the 250 above passes, and a limit of 250 would drop
                // it.
                c.T0 = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                if (c.T0 == 0u)
                {
                    MediEvil_game.func_80021DEC(c, m);
                    return;
                }

                // With neither flag bit set, the value comes from register 7 after Avsz4. With bit
                // value 16 set, the signed maximum of registers 16–19 is used. With only bit value
                // 8 set, the minimum already in T2 is reused.
                if (c.At == 0)
                {
                    c.T8 = c.T9 & 16;

                    Gte.Avsz4();

                    c.T0 = Gte.Read(7);
                }
                else
                {
                    c.T8 = c.T9 & 16;
                    if (c.T8 != 0)
                    {
                        c.T0 = Gte.Read(16);
                        c.T1 = Gte.Read(17);

                        c.At = ((int)c.T1 < (int)c.T0) ? 1u : 0u;
                        if (c.At != 0u) { c.T2 = c.T0; } else { c.T2 = c.T1; }

                        c.T0 = Gte.Read(18);

                        c.At = ((int)c.T2 < (int)c.T0) ? 1u : 0u;
                        if (c.At != 0u) { c.T1 = c.T0; } else { c.T1 = c.T2; }

                        c.T2 = Gte.Read(19);

                        c.At = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                        if (c.At != 0u) { c.T0 = c.T1; } else { c.T0 = c.T2; }
                    }
                    else
                    {
                        c.T0 = c.T2;
                    }
                }

                // The value is arithmetically shifted right by S3 (low five bits) and capped at
                // S4-3. For example, 5000 with S3=2 gives 1250, and with S4=1024 it becomes 1021.
                c.T0 = (uint)((int)c.T0 >> (int)(c.S3 & 31));

                c.T1 = c.S4 - 3;
                c.At = ((int)c.T1 < (int)c.T0) ? 1u : 0u;
                if (c.At != 0u) { c.T0 = c.T1; }

                c.T0 = TerrainPatch.NearOtz(c.T0);
                // A NearOtz result below 4 drops the face. Otherwise the result is the table slot
                // index used by both linking paths.
                c.T1 = ((int)c.T0 < 4) ? 1u : 0u;
                if (c.T1 != 0)
                {
                    c.T1 = mem.ReadU32(c.SP + 84);

                    MediEvil_game.func_80021DEC(c, m);
                    return;
                }

                c.T1 = mem.ReadU32(c.SP + 84);

                c.T3 = Gte.Read(12);
                c.T4 = Gte.Read(13);
                c.T6 = Gte.Read(14);

                // The AND chain is non-zero only when some bit inside the T5 mask is set in the
                // CullBias results of all four corner words. Such a face is dropped.
                c.T7 = CullBias(c.T1) & c.T5;
                c.T7 = CullBias(c.T3) & c.T7;
                c.T7 = CullBias(c.T4) & c.T7;
                c.T7 = CullBias(c.T6) & c.T7;

                if (c.T7 != 0)
                {
                    MediEvil_game.func_80021DEC(c, m);
                    return;
                }

                // The four corner words are stored 12 bytes apart starting at A0+8. The same
                // addresses and values are then passed to NativeProjection.
                mem.WriteU32(c.A0 + 8, c.T1);
                mem.WriteU32(c.A0 + 20, c.T3);
                mem.WriteU32(c.A0 + 32, c.T4);
                mem.WriteU32(c.A0 + 44, c.T6);

                NativeProjection.StoreFirst(c.A0 + 8, c.T1);
                NativeProjection.Store(12, c.A0 + 20, c.T3);
                NativeProjection.Store(13, c.A0 + 32, c.T4);
                NativeProjection.Store(14, c.A0 + 44, c.T6);

                // The face record's address is pushed at the pointer kept in SP+92, and bit value
                // 4 is set in its flags. The finishing loop pops these entries and clears that bit
                // again, so each push must be matched by the S2 increment.
                c.T1 = mem.ReadU32(c.SP + 92);

                c.T9 = c.T9 | 4;

                mem.WriteU32(c.T1, c.A1);
                mem.WriteU16(c.A1 + 10, (ushort)c.T9);

                c.T1 = c.T1 + 4;

                mem.WriteU32(c.SP + 92, c.T1);

                c.S2 = c.S2 + 1;

                // The halfword at A1+8 indexes a table of 4-byte pointers whose base is in SP+52.
                // The chosen entry supplies the halfwords at offsets 10 and 6, stored at A0+26 and
                // A0+14.
                c.T6 = mem.ReadU16(c.A1 + 8);
                c.T5 = mem.ReadU32(c.SP + 52);

                c.T6 <<= 2;

                c.T5 = c.T5 + c.T6;
                c.T5 = mem.ReadU32(c.T5);
                c.T1 = mem.ReadU16(c.A1 + 12);
                c.T2 = mem.ReadU16(c.A1 + 14);
                c.T3 = mem.ReadU16(c.A1 + 16);
                c.T4 = mem.ReadU16(c.A1 + 18);

                mem.WriteU16(c.A0 + 12, (ushort)c.T1);
                mem.WriteU16(c.A0 + 24, (ushort)c.T2);
                mem.WriteU16(c.A0 + 36, (ushort)c.T3);
                mem.WriteU16(c.A0 + 48, (ushort)c.T4);

                c.T7 = mem.ReadU16(c.T5 + 10);
                c.T8 = mem.ReadU16(c.T5 + 6);

                mem.WriteU16(c.A0 + 26, (ushort)c.T7);
                mem.WriteU16(c.A0 + 14, (ushort)c.T8);

                // Flag bit value 512 selects the high byte placed in the first corner's packed
                // word: 62<<24 when set, 60<<24 otherwise.
                c.At = c.T9 & 512;
                if (c.At != 0) { c.T1 = 62 << 24; } else { c.T1 = 60 << 24; }

                c.T2 = mem.ReadU32(c.SP + 68);
                c.T8 = mem.ReadU32(c.SP + 64);

                // Bits under 63736 (0xF8F8) stay in place, bits under 1792 (0x700) move up 13, and
                // bits 0–1 move up 19. For example, 0x0103 gives 0x200000 | 0x180000 = 0x380000,
                // before the tag is ORed in; the other corners get no tag.
                c.At = c.T2 & 63736;
                c.T3 = c.T2 & 1792;
                c.T4 = c.T2 & 3;
                c.T3 <<= 13;
                c.T4 <<= 19;
                c.T2 = Gte.Read(16);

                c.At = c.At | c.T1;

                // The register value is shifted right by 5 and doubled to form a byte offset into
                // the halfword table whose base is in SP+64. For example, 640 selects entry 20 at
                // offset 40.
                c.T2 = (uint)((int)c.T2 >> 5);

                c.At = c.At | c.T3;

                c.T2 <<= 1;

                c.At = c.At | c.T4;

                c.T1 = c.T8 + c.T2;

                c.T1 = mem.ReadU16(c.T1);

                Gte.Write(6, c.At);

                Gte.Write(8, c.T1);

                c.T2 = mem.ReadU32(c.SP + 72);

                Gte.Execute(0x4a780010);

                c.At = c.T2 & 63736;
                c.T3 = c.T2 & 1792;
                c.T4 = c.T2 & 3;
                c.T3 <<= 13;
                c.T4 <<= 19;

                c.At = c.At | c.T3;

                c.At = c.At | c.T4;

                c.T2 = Gte.Read(17);

                // Register 22 from the previous Execute is read before registers 6 and 8 are
                // rewritten for the next corner. The results land at A0+4, 16 and 28, and the
                // fourth at A0+40 in whichever linking path runs.
                mem.WriteU32(c.A0 + 4, Gte.Read(22));

                c.T2 = (uint)((int)c.T2 >> 5);

                c.T2 <<= 1;

                c.T1 = c.T8 + c.T2;

                c.T1 = mem.ReadU16(c.T1);

                Gte.Write(6, c.At);

                Gte.Write(8, c.T1);

                c.T2 = mem.ReadU32(c.SP + 76);

                Gte.Execute(0x4a780010);

                c.At = c.T2 & 63736;
                c.T3 = c.T2 & 1792;
                c.T4 = c.T2 & 3;
                c.T3 <<= 13;
                c.T4 <<= 19;

                c.At = c.At | c.T3;

                c.At = c.At | c.T4;

                c.T2 = Gte.Read(18);

                mem.WriteU32(c.A0 + 16, Gte.Read(22));

                c.T2 = (uint)((int)c.T2 >> 5);

                c.T2 <<= 1;

                c.T1 = c.T8 + c.T2;

                c.T1 = mem.ReadU16(c.T1);

                Gte.Write(6, c.At);

                Gte.Write(8, c.T1);

                c.T2 = mem.ReadU32(c.SP + 80);

                Gte.Execute(0x4a780010);

                c.At = c.T2 & 63736;
                c.T3 = c.T2 & 1792;
                c.T4 = c.T2 & 3;
                c.T3 <<= 13;
                c.T4 <<= 19;

                c.At = c.At | c.T3;

                c.At = c.At | c.T4;

                c.T2 = Gte.Read(19);

                mem.WriteU32(c.A0 + 28, Gte.Read(22));

                c.T2 = (uint)((int)c.T2 >> 5);

                c.T2 <<= 1;

                c.T1 = c.T8 + c.T2;

                c.T1 = mem.ReadU16(c.T1);
                c.T3 = mem.ReadU32(c.SP + 168);

                Gte.Write(6, c.At);

                Gte.Write(8, c.T1);

                // T3 becomes half the magnitude of the saved Nclip value. For example, -3000 and
                // 3000 both give 1500, and -3 gives 2.
                if ((int)(c.T3) > 0)
                {
                    c.T3 = (uint)((int)c.T3 >> 1);
                }
                else
                {
                    c.T3 = (uint)((int)c.T3 >> 1);
                    c.T3 = 0u - c.T3;
                }

                Gte.Execute(0x4a780010);

                mem.WriteU32(c.SP + 172, c.T0);
                // Subdivision happens only when that half-magnitude is at least 1000 and the slot
                // index is below TerrainPatch.SubdivOtz. Every other accepted face takes the
                // single-block path.
                c.T2 = ((int)c.T3 < 1000) ? 1u : 0u;
                if (c.T2 != 0u)
                {
                    c.T2 = ((int)c.T0 < (int)TerrainPatch.SubdivOtz) ? 1u : 0u;
                }
                else
                {
                    c.T2 = ((int)c.T0 < (int)TerrainPatch.SubdivOtz) ? 1u : 0u;
                    if (c.T2 != 0u)
                    {
                        c.T9 = c.A0 & c.FP;

                        // The four sub-records are 40 bytes each and start right after the 52-byte
                        // block, at A0+52, 92, 132 and 172.
                        c.T0 = c.A0 + 52;
                        c.T1 = c.T0 + 40;
                        c.T2 = c.T1 + 40;
                        c.T3 = c.T2 + 40;

                        mem.WriteU32(c.A0 + 40, Gte.Read(22));

                        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 20);
                        c.T6 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 44);

                        // The signed halfwords at +8 and +10 of the four corner words are averaged
                        // with an arithmetic shift. For example, 10, 20, 30 and 41 give 101>>2 =
                        // 25. The pair is packed as (second << 16) | (first & 0xFFFF) and shared
                        // by all sub-records at +32.
                        c.T8 = c.T4 + c.T5;

                        c.T8 = c.T8 + c.T6;
                        c.T8 = c.T8 + c.T7;

                        c.T8 = (uint)((int)c.T8 >> 2);
                        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 10);
                        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 22);
                        c.T6 = (uint)(short)mem.ReadU16(c.A0 + 34);
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 46);

                        c.T9 = c.T4 + c.T5;

                        c.T9 = c.T9 + c.T6;
                        c.T9 = c.T9 + c.T7;

                        c.T9 = (uint)((int)c.T9 >> 2);

                        c.T9 <<= 16;
                        c.T8 = c.T8 & 65535;

                        c.T8 = c.T8 | c.T9;

                        mem.WriteU32(c.T0 + 32, c.T8);
                        mem.WriteU32(c.T1 + 32, c.T8);
                        mem.WriteU32(c.T2 + 32, c.T8);
                        mem.WriteU32(c.T3 + 32, c.T8);
                        // Only the entries at A0+16 and A0+28 are averaged, byte by byte for bytes
                        // 0–2. For example, 100 and 51 give 75. The three averages are packed into
                        // one word at +28 of each sub-record.
                        c.T4 = mem.ReadU8(c.A0 + 18);
                        c.T5 = mem.ReadU8(c.A0 + 30);
                        c.T6 = mem.ReadU8(c.A0 + 17);
                        c.T7 = mem.ReadU8(c.A0 + 29);

                        c.T8 = c.T4 + c.T5;

                        c.T8 = (uint)((int)c.T8 >> 1);
                        c.T4 = mem.ReadU8(c.A0 + 16);
                        c.T5 = mem.ReadU8(c.A0 + 28);

                        c.T9 = c.T6 + c.T7;

                        c.T9 = (uint)((int)c.T9 >> 1);

                        c.T4 = c.T4 + c.T5;

                        c.T4 = (uint)((int)c.T4 >> 1);

                        c.T8 <<= 16;
                        c.T9 <<= 8;

                        c.T4 = c.T4 | c.T8;

                        c.T4 = c.T4 | c.T9;

                        mem.WriteU32(c.T0 + 28, c.T4);
                        mem.WriteU32(c.T1 + 28, c.T4);
                        mem.WriteU32(c.T2 + 28, c.T4);
                        mem.WriteU32(c.T3 + 28, c.T4);
                        // Low and high bytes of the four halfwords at A0+12, 24, 36 and 48 are
                        // averaged separately, then repacked as low | high<<8 at +36 of each
                        // sub-record.
                        c.T4 = mem.ReadU8(c.A0 + 12);
                        c.T5 = mem.ReadU8(c.A0 + 24);
                        c.T6 = mem.ReadU8(c.A0 + 36);
                        c.T7 = mem.ReadU8(c.A0 + 48);

                        c.T8 = c.T4 + c.T5;

                        c.T8 = c.T8 + c.T6;
                        c.T8 = c.T8 + c.T7;

                        c.T8 = (uint)((int)c.T8 >> 2);
                        c.T4 = mem.ReadU8(c.A0 + 13);
                        c.T5 = mem.ReadU8(c.A0 + 25);
                        c.T6 = mem.ReadU8(c.A0 + 37);
                        c.T7 = mem.ReadU8(c.A0 + 49);

                        c.T9 = c.T4 + c.T5;

                        c.T9 = c.T9 + c.T6;
                        c.T9 = c.T9 + c.T7;

                        c.T9 = (uint)((int)c.T9 >> 2);
                        c.T9 <<= 8;
                        c.T8 = c.T8 | c.T9;

                        mem.WriteU16(c.T0 + 36, (ushort)c.T8);
                        mem.WriteU16(c.T1 + 36, (ushort)c.T8);
                        mem.WriteU16(c.T2 + 36, (ushort)c.T8);
                        mem.WriteU16(c.T3 + 36, (ushort)c.T8);
                        c.T9 = mem.ReadU32(c.A0 + 8);
                        c.T4 = mem.ReadU32(c.A0 + 20);
                        c.T5 = mem.ReadU16(c.A0 + 4);
                        // Each rebuilt word keeps an entry's low halfword. Its high halfword is
                        // formed from bit value 512 of A0+6, the constant 104<<7 and the low byte
                        // of that entry's high halfword.
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
                        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 6);

                        c.T7 = c.T7 & 512;
                        c.T8 = c.T8 & 255;
                        c.T7 = c.T7 | (104 << 7);

                        c.T7 = c.T7 | c.T8;
                        c.T7 <<= 16;

                        c.T5 = c.T7 | c.T5;
                        c.T6 = mem.ReadU16(c.A0 + 16);
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
                        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 18);

                        c.T7 = c.T7 & 512;
                        c.T8 = c.T8 & 255;
                        c.T7 = c.T7 | (104 << 7);

                        c.T7 = c.T7 | c.T8;
                        c.T7 <<= 16;

                        c.T6 = c.T7 | c.T6;

                        // Each sub-record gets two neighbouring corners, at +4/+8 and +16/+20, in
                        // the order corner0–corner1, corner1–corner3, corner3–corner2 and
                        // corner2–corner0. The averaged centre values are shared by all four.
                        mem.WriteU32(c.T0 + 8, c.T9);
                        mem.WriteU32(c.T0 + 20, c.T4);
                        mem.WriteU32(c.T0 + 4, c.T5);
                        mem.WriteU32(c.T0 + 16, c.T6);

                        mem.WriteU32(c.T1 + 8, c.T4);
                        mem.WriteU32(c.T1 + 4, c.T6);
                        mem.WriteU32(c.T3 + 20, c.T9);
                        mem.WriteU32(c.T3 + 16, c.T5);

                        c.T9 = (uint)(short)mem.ReadU16(c.A0 + 12);
                        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 24);
                        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 26);
                        c.T6 = (uint)(short)mem.ReadU16(c.A0 + 14);

                        // The halfwords from A0+14 and A0+26 go unchanged into every sub-record.
                        // The halfwords from A0+12, 24, 36 and 48 follow the same corner pairing
                        // as the words.
                        mem.WriteU16(c.T0 + 12, (ushort)c.T9);
                        mem.WriteU16(c.T0 + 24, (ushort)c.T4);
                        mem.WriteU16(c.T0 + 26, (ushort)c.T5);
                        mem.WriteU16(c.T0 + 14, (ushort)c.T6);

                        mem.WriteU16(c.T1 + 12, (ushort)c.T4);
                        mem.WriteU16(c.T1 + 26, (ushort)c.T5);
                        mem.WriteU16(c.T1 + 14, (ushort)c.T6);
                        mem.WriteU16(c.T2 + 26, (ushort)c.T5);
                        mem.WriteU16(c.T2 + 14, (ushort)c.T6);
                        mem.WriteU16(c.T3 + 24, (ushort)c.T9);
                        mem.WriteU16(c.T3 + 26, (ushort)c.T5);
                        mem.WriteU16(c.T3 + 14, (ushort)c.T6);
                        c.T9 = mem.ReadU32(c.A0 + 32);
                        c.T4 = mem.ReadU16(c.A0 + 28);
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
                        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 30);

                        c.T7 = c.T7 & 512;
                        c.T8 = c.T8 & 255;
                        c.T7 = c.T7 | (104 << 7);

                        c.T7 = c.T7 | c.T8;
                        c.T7 <<= 16;

                        c.T4 = c.T7 | c.T4;
                        c.T5 = mem.ReadU32(c.A0 + 44);
                        c.T6 = mem.ReadU16(c.A0 + 40);
                        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
                        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 42);

                        c.T7 = c.T7 & 512;
                        c.T8 = c.T8 & 255;
                        c.T7 = c.T7 | (104 << 7);
                        c.T7 = c.T7 | c.T8;

                        c.T7 <<= 16;
                        c.T6 = c.T7 | c.T6;

                        mem.WriteU32(c.T1 + 20, c.T5);
                        mem.WriteU32(c.T1 + 16, c.T6);
                        mem.WriteU32(c.T2 + 8, c.T5);
                        mem.WriteU32(c.T2 + 20, c.T9);
                        mem.WriteU32(c.T2 + 4, c.T6);
                        mem.WriteU32(c.T2 + 16, c.T4);
                        mem.WriteU32(c.T3 + 4, c.T4);
                        mem.WriteU32(c.T3 + 8, c.T9);

                        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 48);
                        c.T9 = (uint)(short)mem.ReadU16(c.A0 + 36);

                        mem.WriteU16(c.T1 + 24, (ushort)c.T4);
                        mem.WriteU16(c.T2 + 12, (ushort)c.T4);
                        mem.WriteU16(c.T2 + 24, (ushort)c.T9);
                        mem.WriteU16(c.T3 + 12, (ushort)c.T9);
                        // Each insertion reads the slot's current head, points the slot at the
                        // sub-record address masked by FP, and writes the old head ORed with S6
                        // into that sub-record. After all four insertions the chain reads
                        // sub-record 3, 2, 1, 0, then the earlier head.
                        c.T8 = mem.ReadU32(c.SP + 172);
                        c.T9 = c.T0 & c.FP;
                        c.T8 <<= 2;

                        c.T8 = c.T8 + c.S5;

                        c.At = mem.ReadU32(c.T8);

                        mem.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S6;

                        mem.WriteU32(c.T9, c.At);
                        c.T9 = c.T1 & c.FP;
                        c.At = mem.ReadU32(c.T8);

                        mem.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S6;

                        mem.WriteU32(c.T9, c.At);
                        c.T9 = c.T2 & c.FP;
                        c.At = mem.ReadU32(c.T8);

                        mem.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S6;

                        mem.WriteU32(c.T9, c.At);
                        c.T9 = c.T3 & c.FP;
                        c.At = mem.ReadU32(c.T8);

                        mem.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S6;

                        mem.WriteU32(c.T9, c.At);
                        // A0 moves past the 52-byte block and the four 40-byte records, so A0+212
                        // becomes the next write position.
                        c.A0 = c.T3 + 40;
                        MediEvil_game.func_80021DEC(c, m);
                        return;
                    }
                }

                // On the single-block path, A0 masked by FP becomes the slot's new head, and the
                // old head ORed with S7 is stored in its first word.
                c.T9 = c.A0 & c.FP;
                c.T0 <<= 2;

                c.T0 = c.T0 + c.S5;

                c.At = mem.ReadU32(c.T0);

                mem.WriteU32(c.T0, c.T9);
                c.At = c.At | c.S7;

                mem.WriteU32(c.T9, c.At);
                mem.WriteU32(c.A0 + 40, Gte.Read(22));

                // The whole 52-byte block is consumed, so the next face is written right after it.
                c.A0 = c.A0 + 52;
                MediEvil_game.func_80021DEC(c, m);
                return;
            }
        }

        c.T1 = mem.ReadU32(c.SP + 92);

        // The accepted-face count is stored before the loop brings S2 down to zero.
        mem.WriteU32(c.V0 + 52, c.S2);

        // Pops the pushed face pointers in reverse, S2 times, clearing flag bit value 4 at +10 of
        // each record. When S2 is zero or negative, nothing is cleared and T1 stays unchanged.
        while (true)
        {
            Interrupts.Poll(c, m);
            if ((int)(c.S2) <= 0) { break; }
            c.T1 = c.T1 - 4;
            c.T0 = mem.ReadU32(c.T1);

            c.S2 = c.S2 - 1;
            c.T9 = (uint)(short)mem.ReadU16(c.T0 + 10);

            c.T9 = c.T9 & 0xfffb;

            mem.WriteU16(c.T0 + 10, (ushort)c.T9);
        }

        // After the loop, T1 points back at the first pushed entry.
        mem.WriteU32(c.V0 + 16, c.T1);

        // Only this path restores S0–S7 and FP from SP+16..48 and releases the 176-byte frame.
        // Every other exit hands off to func_80021DEC with SP unchanged, so slots such as SP+92
        // and SP+168 stay valid there.
        c.S0 = mem.ReadU32(c.SP + 16);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S7 = mem.ReadU32(c.SP + 44);
        c.FP = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 176;
    }
}
