/*
 * Four routines work on records in emulated memory through the CpuContext registers and a PSMemory
 * view. Each takes its arguments in A0–A3 and returns values in V0, saving and restoring the S
 * registers and RA it uses on a frame carved from SP. func_80013674 advances a 12-bit phase on the
 * record in A0 by the step in A1, moves to the next or previous 8-byte key entry when the phase
 * reaches 0x1000, and blends the start and end key values before handing them to game-side
 * helpers. func_80013B18 fills the block returned by func_800A403C and a stack record, and
 * func_80013C0C resets and fills the block reached through offset 0x8C of the pointer held at
 * offset 0xA4 of a fixed base. func_80013D04_gy2 repeats the closing steps of func_80013C0C on a
 * frame its caller has already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// Expects A0 to point at the record and A1 to hold a signed step, and exits at once when
        /// the word at +0x48 is zero. The 16-bit phase at +0x00 is 12-bit fixed point: values
        /// 0..0xFFF lie within the current key pair, and a value of 0x1000 or more moves the key
        /// index at +0x02.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013674(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The frame is 0x30 bytes, with S0 at +0x20, S1 at +0x24 and RA at +0x28, all restored
            // at loc_80013B14. SP+0x10..0x18 later holds the three-word vector passed to the
            // helpers.
            c.SP = (uint)((ulong)c.SP - 0x30);
            a.WriteU32((uint)(c.SP + 0x20), c.S0);
            // S0 keeps the record pointer and S1 keeps the step across every call below.
            c.S0 = c.A0;
            a.WriteU32((uint)(c.SP + 0x28), c.RA);
            a.WriteU32((uint)(c.SP + 0x24), c.S1);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x48));

            if (c.V0 == 0u) goto loc_80013B14;
            
            // The phase delta is ((short)[+0x5C] * [+0x60]) >> 12, multiplied by the step in S1,
            // and only the low 32 bits in LO are used. Example: rate 0x1000, scale 0x200 and step
            // 2 give (0x200000 >> 12) * 2 = 0x400 added to the phase.
            c.S1 = c.A1;
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x5c));
            c.V0 = a.ReadU16((uint)(c.S0 + 0x60));
            long tmp = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(tmp & 0xFFFFFFFF);
            c.HI = (uint)((tmp >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            long tmp2 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)(tmp2 & 0xFFFFFFFF);
            c.HI = (uint)((tmp2 >> 32) & 0xFFFFFFFF);
            // This locates the flag byte for the current key: the word at [+0x64] + [+0x30]*4 is a
            // base, to which [+0x34]*8 is added. Bits 0x40 and 0x80 of that byte gate the clamps
            // below.
            c.V1 = a.ReadU32((uint)(c.S0 + 0x30));
            c.V0 = a.ReadU32((uint)(c.S0 + 0x64));
            c.V1 = (uint)((ulong)c.V1 << 2);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.V0);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x34));
            c.A0 = a.ReadU16((uint)(c.S0 + 0x00));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.T0 = c.LO;
            c.A0 = (uint)((ulong)c.A0 + (ulong)c.T0);
            // The new phase is stored truncated to 16 bits before any check, and shifting it left
            // by 16 tests its sign as a short.
            a.WriteU16((uint)(c.S0 + 0x00), (ushort)c.A0);
            c.V1 = a.ReadU32((uint)c.V1);
            c.A0 = (uint)((ulong)c.A0 << 16);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.V0);

            // A negative phase is reset to 0 only when flag bit 0x40 is set and the key index is
            // 0. Otherwise the negative value reads as 0x8000 or more unsigned below and triggers
            // a key change.
            if ((int)c.A0 >= 0) goto loc_80013830;

            c.V0 = a.ReadU8((uint)c.V1);
            c.V0 = c.V0 & 0x40;

            if (c.V0 == 0u) goto loc_80013830;

            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));

            if (c.V0 != 0u) goto loc_80013830;

            a.WriteU16((uint)(c.S0 + 0x00), (ushort)0);

        // When the phase is 0x1000 or more and flag bit 0x80 is set, it is held at 4095 if the key
        // index equals the key count minus 2, so the last key pair is not passed. The count is the
        // byte at the address held in +0x24.
        loc_80013830:
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x00));
            c.V0 = (uint)((int)c.V0 < (int)0x1000 ? 1 : 0);

            if (c.V0 != 0u) goto loc_80013880;

            c.V0 = a.ReadU8((uint)c.V1);
            c.V0 = c.V0 & 0x80;

            if (c.V0 == 0u) goto loc_80013880;

            c.V0 = a.ReadU32((uint)(c.S0 + 0x24));
            c.V0 = a.ReadU8((uint)c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V0 = (uint)((int)c.V0 - 2);

            if (c.V1 != c.V0) goto loc_8001387C;

            c.V0 = 4095u;
            a.WriteU16((uint)(c.S0 + 0x00), (ushort)c.V0);
            goto loc_80013880;

        // This branch only loads 4095 into V0 and leaves the stored phase unchanged.
        loc_8001387C:
            c.V0 = 4095u;

        // The compare is unsigned: phases 0..0xFFF, including a value clamped above, skip straight
        // to blending at loc_800137B8, and anything else changes key.
        loc_80013880:
            c.V0 = a.ReadU16((uint)(c.S0 + 0x00));
            c.V0 = (uint)(c.V0 < 0x1000u ? 1 : 0);

            if (c.V0 != 0u) goto loc_800137B8;

            // On a key change the step is added to the index at +0x02 and the phase keeps only its
            // low 12 bits, so a phase of 0x1400 becomes 0x400 in the new key pair.
            c.V0 = a.ReadU16((uint)(c.S0 + 0x02));
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.S1);
            a.WriteU16((uint)(c.S0 + 0x02), (ushort)c.V0);
            c.V0 = a.ReadU16((uint)(c.S0 + 0x00));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            c.V0 = c.V0 & 0xFFF;
            a.WriteU16((uint)(c.S0 + 0x00), (ushort)c.V0);
            c.V0 = a.ReadU8((uint)c.V1);
            // A key index is valid when 0 <= index < count - 1, since each pair uses the entry at
            // index and the one after it. Example: a count of 10 allows indices 0 to 8.
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V0 = (uint)((ulong)c.V0 - 1);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            bool frameInRange = c.V0 != 0u;
            c.V0 = 1u;

            if (frameInRange && (int)c.V1 >= 0) goto loc_8001390C;

            // When the index is out of range, func_800134E0 is called with A0 = the record and A1
            // = 1 when the step is exactly 1, else A1 = 0. The call repeats until it returns
            // nonzero in V0, and Interrupts.Poll runs before each attempt.
            if (c.S1 != c.V0) goto loc_800138B4;

        loc_800138A0:
            c.A0 = c.S0;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1u;
            c.RA = 0x800137C4;
            func_800134E0(c, m);

            if (c.V0 == 0u) goto loc_800138A0;

            c.A0 = c.S0;
            goto loc_800138C0;

        loc_800138B4:
            c.A0 = c.S0;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0u;
            c.RA = 0x800137DC;
            func_800134E0(c, m);

            if (c.V0 == 0u) goto loc_800138B4;

            c.A0 = c.S0;

        // After the wait, a positive step wraps the index to 0, and a zero or negative step wraps
        // it to count - 2 (8 when the count is 10).
        loc_800138C0:
            if ((int)c.S1 > 0) goto loc_800138DC;

            // With a count below 2 the stored index is negative as a short: a count of 1 writes
            // 0xFFFF, which reads back as -1.
            c.V0 = a.ReadU32((uint)(c.S0 + 0x24));
            c.V0 = a.ReadU8((uint)c.V0);
            c.V0 = (uint)((ulong)c.V0 - 2);
            a.WriteU16((uint)(c.S0 + 0x02), (ushort)c.V0);
            goto loc_800138F4;

        loc_800138DC:
            a.WriteU16((uint)(c.S0 + 0x02), (ushort)0);

        // The word at +0x48 is read again after the calls, and when it is zero the routine exits
        // without blending.
        loc_800138F4:
            c.V0 = a.ReadU32((uint)(c.S0 + 0x48));

            if (c.V0 == 0u) goto loc_80013B14;

        // In forward order (word at +0x3C zero) the key table is the word at offset 8 of the block
        // pointed to by +0x24, with 8-byte entries. The start vector at +0x04, +0x08 and +0x0C
        // takes the sign-extended halfwords 0, 2 and 4 of the entry at index. The end vector at
        // +0x14, +0x18 and +0x1C takes those of the entry at index + 1, through byte offsets 8,
        // 0xA and 0xC.
        loc_8001390C:
            c.V0 = a.ReadU32((uint)(c.S0 + 0x3c));

            if (c.V0 != 0u) goto loc_800139D0;

            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)c.V0);
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            a.WriteU32((uint)(c.S0 + 0x04), c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            a.WriteU32((uint)(c.S0 + 0x08), c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x04));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            a.WriteU32((uint)(c.S0 + 0x0c), c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x08));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            a.WriteU32((uint)(c.S0 + 0x14), c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x0a));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x24));
            a.WriteU32((uint)(c.S0 + 0x18), c.V0);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V1 = a.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x0c));
            a.WriteU32((uint)(c.S0 + 0x1c), c.V0);
            goto loc_80013AB0;

        // In reverse order the entry used is count - (index + 2); start takes the halfwords of the
        // following entry and end takes that entry itself. Example: count 10 and index 0 give
        // entry 8, so start comes from entry 9 and end from entry 8, walking the table backwards.
        loc_800139D0:
            c.A0 = a.ReadU32((uint)(c.S0 + 0x24));
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x08));
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            a.WriteU32((uint)(c.S0 + 0x04), c.V0);
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x0a));
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            a.WriteU32((uint)(c.S0 + 0x08), c.V0);
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x0c));
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            a.WriteU32((uint)(c.S0 + 0x0c), c.V0);
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)c.V0);
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            a.WriteU32((uint)(c.S0 + 0x14), c.V0);
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x02));
            c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x02));
            a.WriteU32((uint)(c.S0 + 0x18), c.V0);
            c.V0 = a.ReadU8((uint)c.A0);
            c.V1 = (uint)((ulong)c.V1 + 2);
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            c.V1 = a.ReadU32((uint)(c.A0 + 0x08));
            c.V0 = (uint)((ulong)c.V0 << 3);
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.V1);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x04));
            a.WriteU32((uint)(c.S0 + 0x1c), c.V0);

        // This prepares func_8003B088 with A3 = 1 and A2 pointing at one of the 6-byte records (a
        // word plus a halfword) at +0x4C or +0x54, after copying one record over the other.
        loc_80013AB0:
            c.V0 = a.ReadU16((uint)(c.S0 + 0x5e));
            c.V0 = c.V0 & 0x01;
            c.A0 = (uint)(c.S0 + 0x14);

            // When bit 0 of +0x5E is set, +0x54 is copied into +0x4C, and A0 is the end vector at
            // +0x14. A1 is offset 36 from the word at +0x530 of a block reached through a global
            // pointer.
            if (c.V0 == 0u) goto loc_80013B08;

            c.V0 = 0x800F0000;
            c.V1 = a.ReadU32((uint)(c.S0 + 0x54));
            c.A1 = a.ReadU16((uint)(c.S0 + 0x58));
            c.V0 = a.ReadU32((uint)(c.V0 - 0x24C4));
            c.A2 = (uint)(c.S0 + 0x54);
            a.WriteU32((uint)(c.S0 + 0x4c), c.V1);
            a.WriteU16((uint)(c.S0 + 0x50), (ushort)c.A1);
            c.A1 = a.ReadU32((uint)(c.V0 + 0x530));
            c.A3 = 0x01u;
            c.A1 = (uint)((ulong)c.A1 + 36);
            goto loc_80013B8C;

        loc_80013B08:
            c.A0 = (uint)(c.S0 + 0x04);

            // Otherwise A0 is the start vector and A1 the end vector. A positive step copies +0x54
            // into +0x4C and passes +0x54, while a zero or negative step copies +0x4C into +0x54
            // and passes +0x4C.
            if ((int)c.S1 <= 0) goto loc_80013B44;

            c.A1 = (uint)(c.S0 + 0x14);
            c.A2 = (uint)(c.S0 + 0x54);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x54));
            c.V1 = a.ReadU16((uint)(c.S0 + 0x58));
            c.A3 = 0x01u;
            a.WriteU32((uint)(c.S0 + 0x4c), c.V0);
            a.WriteU16((uint)(c.S0 + 0x50), (ushort)c.V1);
            goto loc_80013B8C;

        loc_80013B44:
            c.A1 = (uint)(c.S0 + 0x14);
            c.A2 = (uint)(c.S0 + 0x4c);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x4c));
            c.V1 = a.ReadU16((uint)(c.S0 + 0x50));
            c.A3 = 0x01u;
            a.WriteU32((uint)(c.S0 + 0x54), c.V0);
            a.WriteU16((uint)(c.S0 + 0x58), (ushort)c.V1);

        loc_80013B8C:
            c.RA = 0x80013A44;
            MediEvil_game.func_8003B088(c, m);

        // Blending is reached after a key change or directly when the phase stayed below 0x1000.
        // It exits when the pointer at offset 0xA4 of the fixed base is zero.
        loc_800137B8:
            c.S1 = 0x1F800000;
            c.A1 = a.ReadU32((uint)(c.S1 + 0xA4));

            if (c.A1 == 0u) goto loc_80013B14;

            // Components blend linearly with the 12-bit phase t as start + ((end - start) * t >>
            // 12). Example: start 100, end 300 and t 0x800 give 100 + (200*2048 >> 12) = 200. The
            // first component goes to SP+0x10 and the third to SP+0x18.
            c.V0 = a.ReadU32((uint)(c.S0 + 0x14));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x04));
            c.A0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x00));
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            long tmp3 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)(tmp3 & 0xFFFFFFFF);
            c.HI = (uint)((tmp3 >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.V0);
            a.WriteU32((uint)(c.SP + 0x10), c.V1);
            // The middle component is not blended; SP+0x14 takes the word at +0x28 of the block
            // that offset 0xA4 points to.
            c.V0 = a.ReadU32((uint)(c.A1 + 0x28));
            a.WriteU32((uint)(c.SP + 0x14), c.V0);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x1c));
            c.V1 = a.ReadU32((uint)(c.S0 + 0x0c));
            c.A0 = (uint)(int)(short)a.ReadU16((uint)(c.S0 + 0x00));
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.V1);
            long tmp4 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)(tmp4 & 0xFFFFFFFF);
            c.HI = (uint)((tmp4 >> 32) & 0xFFFFFFFF);
            c.A1 = (uint)(c.SP + 0x10);
            c.A0 = 0u;
            c.A2 = c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.V0);
            a.WriteU32((uint)(c.SP + 0x18), c.V1);
            c.RA = 0x80013ABC;
            // func_800361B4 gets A0 = 0, A1 = the vector at SP+0x10 and A2 = 0. The sign-extended
            // halfword at +0x10 of the address it returns in V0 then goes, with the first and
            // third blended components, to func_800485EC with A3 = 1.
            MediEvil_game.func_800361B4(c, m);
            c.A0 = a.ReadU32((uint)(c.SP + 0x10));
            c.A1 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x10));
            c.A2 = a.ReadU32((uint)(c.SP + 0x18));
            c.A3 = 0x01u;
            c.RA = 0x80013AD0;
            MediEvil_game.func_800485EC(c, m);
            // func_800132FC receives both 6-byte records, the phase, and the word at +0x80 of the
            // same block plus 0x40. func_800A7C4C then takes that word plus 0x40 and the block
            // address plus 16, with the block pointer re-read from offset 0xA4 before each call.
            c.A0 = (uint)(c.S0 + 0x4c);
            c.V0 = a.ReadU32((uint)(c.S1 + 0xA4));
            c.A1 = (uint)(c.S0 + 0x54);
            c.A3 = a.ReadU32((uint)(c.V0 + 0x80));
            c.A2 = a.ReadU16((uint)(c.S0 + 0x00));
            c.A3 = (uint)((ulong)c.A3 + 0x40);
            c.RA = 0x80013AEC;
            func_800132FC(c, m);
            c.A1 = a.ReadU32((uint)(c.S1 + 0xA4));
            c.A0 = a.ReadU32((uint)(c.A1 + 0x80));
            c.A1 = (uint)((ulong)c.A1 + 16);
            c.A0 = (uint)((ulong)c.A0 + 0x40);
            c.RA = 0x80013B04;
            MediEvil_game.func_800A7C4C(c, m);

        loc_80013B14:
            c.RA = a.ReadU32((uint)(c.SP + 0x28));
            c.S1 = a.ReadU32((uint)(c.SP + 0x24));
            c.S0 = a.ReadU32((uint)(c.SP + 0x20));
            c.SP = (uint)((ulong)c.SP + 0x30);
            return;
        }


        /// <summary>
        /// Builds a stack record at SP+0x10..0x1A (bytes 0x0E, 0, 0, 0; word 10; bytes 0x19, 0x19,
        /// 0x32) and calls func_800A403C with A0 = 0x6C and A1 = 0. It fills fields of the block
        /// whose address that call returns, then passes the stack record's address to
        /// func_800534A4. Only RA is saved, in a 0x28-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013B18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)((ulong)c.SP - 0x28);
            c.A0 = 0x0000006C;
            c.A1 = 0x00000000;
            c.V0 = 0x0000000E;
            a.WriteU8((uint)(c.SP + 0x10), (byte)c.V0);
            c.V0 = 0x0000000A;
            a.WriteU32((uint)(c.SP + 0x14), c.V0);
            c.V0 = 0x00000019;
            a.WriteU8((uint)(c.SP + 0x18), (byte)c.V0);
            a.WriteU8((uint)(c.SP + 0x19), (byte)c.V0);
            c.V0 = 0x00000032;
            a.WriteU32((uint)(c.SP + 0x20), c.RA);
            a.WriteU8((uint)(c.SP + 0x11), (byte)0);
            a.WriteU8((uint)(c.SP + 0x12), (byte)0);
            a.WriteU8((uint)(c.SP + 0x13), (byte)0);
            a.WriteU8((uint)(c.SP + 0x1A), (byte)c.V0);
            c.RA = 0x80013B5C;
            MediEvil_game.func_800A403C(c, m);
            // The returned block gets halfword 8 at +0x00, then, from +0x4C, the words 0x1000, 0,
            // 0x1000 and 0 and the halfword 0x1000 at +0x5C. A2 points at +0x4C, so later offsets
            // from A2 land at +0x60, +0x64 and +0x68.
            c.A1 = c.V0;
            c.V0 = 0x00000008;
            c.V1 = 0x00001000;
            a.WriteU16((uint)(c.A1 + 0x0000), (ushort)c.V0);
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32((uint)(c.V0 + 0x00A4));
            c.A2 = (uint)((ulong)c.A1 + 0x4C);
            a.WriteU32((uint)(c.A1 + 0x004C), c.V1);
            a.WriteU32((uint)(c.A2 + 0x4), 0u);
            a.WriteU32((uint)(c.A2 + 0x8), c.V1);
            a.WriteU32((uint)(c.A2 + 0xC), 0u);
            a.WriteU16((uint)(c.A2 + 0x10), (ushort)c.V1);
            // P is the pointer at offset 0xA4 of the fixed base. When the word at P+0x80 is zero
            // or bit 0x20 of P+0x50 is set, +0x60 and +0x64 copy P+0x24 and P+0x28. Otherwise
            // +0x64 takes the sign-extended halfword at +0x90 of the block that P+0x80 points to.
            c.V0 = a.ReadU32((uint)(c.A0 + 0x0080));

            if (c.V0 == 0u) goto loc_80009AB4;

            c.V0 = a.ReadU32((uint)(c.A0 + 0x0050));
            c.V0 = c.V0 & 0x20;

            if (c.V0 == 0u) goto loc_80009ADC;

        loc_80009AB4:
            c.V0 = a.ReadU32((uint)(c.A0 + 0x0024));
            a.WriteU32((uint)(c.A2 + 0x14), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 0x0028));
            a.WriteU32((uint)(c.A2 + 0x18), c.V0);
            goto loc_80009AEC;

        loc_80009ADC:
            c.V0 = a.ReadU32((uint)(c.A0 + 0x0024));
            a.WriteU32((uint)(c.A2 + 0x14), c.V0);
            c.V0 = a.ReadU32((uint)(c.A0 + 0x0080));
            c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 0x0090));
            a.WriteU32((uint)(c.A2 + 0x18), c.V0);

        // +0x68 copies P+0x2C in both cases, and A0 is then set to the address of the stack record
        // built on entry.
        loc_80009AEC:
            c.V0 = a.ReadU32((uint)(c.A0 + 0x002C));
            a.WriteU32((uint)(c.A2 + 0x1C), c.V0);
            c.A0 = (uint)((ulong)c.SP + 0x10);
            c.RA = 0x80013BFC;
            MediEvil_game.func_800534A4(c, m);
            c.RA = a.ReadU32((uint)(c.SP + 0x20));
            c.SP = (uint)((ulong)c.SP + 0x28);
            return;
        }

        /// <summary>
        /// Saves S0–S2 and RA, with S0 holding the fixed base and P the pointer at its offset 0xA4.
        /// S2 keeps P+0x90 and S1 keeps P+0x8, both read before the three calls. func_80046D74 is
        /// given A0 = A1 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C0C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = (uint)((ulong)c.SP - 0x20);
            a.WriteU32((uint)(c.SP + 0x10), c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32((uint)(c.S0 + 0x00A4));
            a.WriteU32((uint)(c.SP + 0x1C), c.RA);
            a.WriteU32((uint)(c.SP + 0x18), c.S2);
            a.WriteU32((uint)(c.SP + 0x14), c.S1);
            c.S2 = a.ReadU32((uint)(c.V0 + 0x0090));
            c.S1 = a.ReadU32((uint)(c.V0 + 0x0008));
            c.RA = 0x80013C38;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 0x00000001;
            c.A1 = c.A0;
            c.RA = 0x80013C44;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80013C4C;
            MediEvil_game.func_800A43B8(c, m);
            // The value returned in V0 is reduced by 300 times a quotient q. q is the high word of
            // V0 * 0x1B4E81B5 shifted right by 5, plus one when V0 is negative, and 300q is built
            // as ((q*5 << 4) - q*5) << 2. The low 16 bits of the result are stored at P+0x62.
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 0x81B5;
            long tmp = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(tmp & 0xFFFFFFFF);
            c.HI = (uint)((tmp >> 32) & 0xFFFFFFFF);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 5);
            c.A0 = (uint)((ulong)c.A0 - (ulong)c.V1);
            c.V1 = (uint)((ulong)c.A0 << 2);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.A0);
            c.A0 = (uint)((ulong)c.V1 << 4);
            c.A0 = (uint)((ulong)c.A0 - (ulong)c.V1);
            // P is re-read after the calls, and Q, the pointer at P+0x8C, is read anew for each
            // field. Q+0x18, Q+0x00 and Q+0x04 are cleared before func_80068788 gets the byte at
            // S1+0x5B and the address Q+0x1C.
            c.V1 = a.ReadU32((uint)(c.S0 + 0x00A4));
            c.A0 = (uint)((ulong)c.A0 << 2);
            c.A1 = a.ReadU32((uint)(c.V1 + 0x008C));
            c.V0 = (uint)((ulong)c.V0 - (ulong)c.A0);
            a.WriteU16((uint)(c.V1 + 0x0062), (ushort)c.V0);
            a.WriteU32((uint)(c.A1 + 0x0018), 0u);
            c.V0 = a.ReadU32((uint)(c.V1 + 0x008C));
            a.WriteU32((uint)(c.V0 + 0x0000), 0u);
            c.V0 = a.ReadU32((uint)(c.V1 + 0x008C));
            a.WriteU32((uint)(c.V0 + 0x0004), 0u);
            c.A1 = a.ReadU32((uint)(c.V1 + 0x008C));
            c.A0 = a.ReadU8((uint)(c.S1 + 0x005B));
            c.A1 = (uint)((ulong)c.A1 + 0x001C);
            c.RA = 0x80013CB8;
            MediEvil_game.func_80068788(c, m);
            // After that call, S2 gets halfword 0, Q+0x28 and Q+0x2C are cleared, Q+0x30 copies
            // S1+0x64, and Q+0x34 gets 0xF424.
            c.A2 = a.ReadU32((uint)(c.S0 + 0x00A4));
            a.WriteU16((uint)(c.S2 + 0x0000), (ushort)0);
            c.V0 = a.ReadU32((uint)(c.A2 + 0x008C));
            a.WriteU32((uint)(c.V0 + 0x0028), 0u);
            c.V0 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.A1 = 0x800E0000;
            a.WriteU32((uint)(c.V0 + 0x002C), 0u);
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = a.ReadU32((uint)(c.S1 + 0x0064));
            c.A1 = (uint)((ulong)c.A1 + 0x11E0);
            a.WriteU32((uint)(c.V1 + 0x0030), c.V0);
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = 0x0000F424;
            a.WriteU32((uint)(c.V1 + 0x0034), c.V0);
            // The halfwords at S1+0x5E and S1+0x60 become byte offsets into a 16-bit table at a
            // fixed address. (x << 1) & 0x3FFC drops bit 0 and keeps offsets below 0x4000, so x =
            // 5 and x = 4 both give offset 8.
            c.V1 = a.ReadU16((uint)(c.S1 + 0x005E));
            c.V0 = a.ReadU16((uint)(c.S1 + 0x0060));
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 0x3FFC;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 0x3FFC;
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.A1);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.A1);
            c.A0 = a.ReadU16((uint)(c.V0 + 0x0000));
            c.V0 = a.ReadU16((uint)(c.V1 + 0x0000));
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            // Q+0x38 gets the table entry for S1+0x60 in its high half and the entry for S1+0x5E
            // in its low half.
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            // Q+0x3C is the halfword at S1+0x62 with bit 18 (0x40000) set, Q+0x40 is the byte at
            // S1+0x5A, and Q+0x44 is cleared.
            c.A0 = 0x00040000;
            a.WriteU32((uint)(c.V1 + 0x0038), c.V0);
            c.V0 = a.ReadU16((uint)(c.S1 + 0x0062));
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = c.V0 | c.A0;
            a.WriteU32((uint)(c.V1 + 0x003C), c.V0);
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = a.ReadU8((uint)(c.S1 + 0x005A));
            a.WriteU32((uint)(c.V1 + 0x0040), c.V0);
            c.V0 = a.ReadU32((uint)(c.A2 + 0x008C));
            a.WriteU32((uint)(c.V0 + 0x0044), 0u);
            // Restores RA, S2, S1 and S0 from the offsets where they were saved on entry and
            // releases the 0x20-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 0x1C));
            c.S2 = a.ReadU32((uint)(c.SP + 0x18));
            c.S1 = a.ReadU32((uint)(c.SP + 0x14));
            c.S0 = a.ReadU32((uint)(c.SP + 0x10));
            c.SP = (uint)((ulong)c.SP + 0x20);
            return;
        }


        /// <summary>
        /// Performs the same steps as the end of func_80013C0C from the table lookup onward,
        /// entered mid-sequence. V0 must hold the raw index halfword for the high entry, V1 a byte
        /// offset used as given without masking, A1 the table base, A2 the block pointer and S1 the
        /// record. It restores S0–S2 and RA from SP+0x10..0x1C and pops 0x20 bytes, so it is
        /// correct only when the caller's stack matches the layout of func_80013C0C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)((ulong)c.V0 << 1);
            c.V0 = c.V0 & 0x3FFC;
            c.V0 = (uint)((ulong)c.V0 + (ulong)c.A1);
            c.V1 = (uint)((ulong)c.V1 + (ulong)c.A1);
            c.A0 = a.ReadU16((uint)(c.V0 + 0x000));
            c.V0 = a.ReadU16((uint)(c.V1 + 0x000));
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.A0 = (uint)((ulong)c.A0 << 16);
            c.V0 = c.V0 | c.A0;
            c.A0 = 0x00040000;
            a.WriteU32((uint)(c.V1 + 0x0038), c.V0);
            c.V0 = a.ReadU16((uint)(c.S1 + 0x0062));
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = c.V0 | c.A0;
            a.WriteU32((uint)(c.V1 + 0x003C), c.V0);
            c.V1 = a.ReadU32((uint)(c.A2 + 0x008C));
            c.V0 = a.ReadU8((uint)(c.S1 + 0x005A));
            a.WriteU32((uint)(c.V1 + 0x0040), c.V0);
            c.V0 = a.ReadU32((uint)(c.A2 + 0x008C));
            a.WriteU32((uint)(c.V0 + 0x0044), 0u);
            c.RA = a.ReadU32((uint)(c.SP + 0x1C));
            c.S2 = a.ReadU32((uint)(c.SP + 0x18));
            c.S1 = a.ReadU32((uint)(c.SP + 0x14));
            c.S0 = a.ReadU32((uint)(c.SP + 0x10));
            c.SP = (uint)((ulong)c.SP + 0x20);
            return;
        }

    }
}
