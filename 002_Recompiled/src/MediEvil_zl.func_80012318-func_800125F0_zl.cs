/*
 * These routines work on game objects in memory through the CPU register context. Most of them
 * read a record whose address is stored at 528482304 + 164, and several use the object whose
 * address is passed in S0. Every routine except the last one only pops a 56-byte frame, so it
 * depends on a caller that already saved RA at SP+48, S1 at SP+44 and S0 at SP+40.
 * func_800125F0_zl builds its own frame: it runs three per-object routines, derives fields such as
 * the range value at S1+764, and can trigger a proximity action. It then counts down a timer on a
 * linked object. The word at 2148466688 + 5900 is shared state: func_80012350_zl clears it and
 * func_800125F0_zl sets it to 1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using game = Recompiled.MediEvil_game;
using zl = Recompiled.MediEvil_zl;

#pragma warning disable CS0114, CS0108, CS0164, CS8981

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Calls game.func_8003B088 with the object found at offset 140 of the record (plus 8), the
        /// record's own field block at +36, a result buffer at SP+32 and A3 = 0. It then copies the
        /// halfword at SP+34, the buffer's second halfword, into offset 78 of that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012318(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.S0 = 528482304u;
            c.A2 = c.SP + 32u;
            c.A1 = _m.ReadU32(c.S0 + 164u);
            c.A3 = 0u;
            c.A0 = _m.ReadU32(c.A1 + 140u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 2147558200u;
            game.func_8003B088(c, m);
            // The record pointer is read again from memory because the call may have overwritten
            // V0 and V1.
            c.V0 = _m.ReadU32(c.S0 + 164u);
            c.V1 = _m.ReadU32(c.V0 + 140u);
            c.V0 = _m.ReadU16(c.SP + 34u);
            _m.WriteU16(c.V1 + 78u, (ushort)(c.V0 & 0xFFFF));
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Sets the flag value 8 in the word at +4 of three objects linked from S0 (+128, +232,
        /// +268), and sets 16 in the record's word at +80. It then picks a mode byte from S0's
        /// first word and clears bit 0 in five table entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012350_zl(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 2148466688u;
            _m.WriteU32(c.V0 + 5900u, 0u);
            c.V1 = _m.ReadU32(c.S0 + 128u);
            c.V0 = _m.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 8u;
            _m.WriteU32(c.V1 + 4u, c.V0);
            c.V1 = _m.ReadU32(c.S0 + 232u);
            c.V0 = _m.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 8u;
            _m.WriteU32(c.V1 + 4u, c.V0);
            c.A0 = _m.ReadU32(c.S0 + 268u);
            c.V1 = 528482304u;
            c.V0 = _m.ReadU32(c.A0 + 4u);
            c.V1 = _m.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 | 8u;
            _m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = _m.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 16u;
            _m.WriteU32(c.V1 + 80u, c.V0);
            c.A0 = _m.ReadU32(c.S0 + 0u);
            c.V0 = 4u;
            bool isSpecial;
            // S0's first word equal to 4 or 13 takes the first path: it writes 33 into byte +32 of
            // the object at record+116 and sets S0+748 to 1. Any other value writes 34 and sets
            // S0+748 to 0.
            if (c.A0 == c.V0)
            {
                c.V0 = 13u;
                isSpecial = true;
            }
            else
            {
                c.V0 = 13u;
                isSpecial = c.A0 == c.V0;
                c.V0 = 34u;
            }
            if (isSpecial)
            {
                c.V0 = _m.ReadU32(c.V1 + 116u);
                c.V1 = 33u;
                _m.WriteU8(c.V0 + 32u, (byte)(c.V1 & 0xFF));
                c.V0 = 1u;
                _m.WriteU32(c.S0 + 748u, c.V0);
            }
            else
            {
                c.V1 = _m.ReadU32(c.V1 + 116u);
                _m.WriteU8(c.V1 + 32u, (byte)(c.V0 & 0xFF));
                _m.WriteU32(c.S0 + 748u, 0u);
            }
            c.A1 = 0u;
            c.A0 = c.A1;
            // A0 steps 0, 104, 208, 312, 416 through entries 104 bytes apart, starting at the
            // table pointer at offset 32 of the object at S0+284. Exactly five entries have bit 0
            // of their halfword at +28 cleared, and interrupts are polled on every pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = _m.ReadU32(c.S0 + 284u);
                c.V1 = _m.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = _m.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 & 65534u;
                _m.WriteU16(c.V1 + 28u, (ushort)(c.V0 & 0xFFFF));
                c.V0 = c.A1 < 5u ? 1u : 0u;
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Calls game.func_8003E430 with record+36 and S0+608, then toggles the signed byte at
        /// S0+610 between 0 and 1. It uses that byte to choose one of two 4-byte entries from the
        /// array at S0+636 and resolves a 12-byte descriptor from it. Finally it sets S0+664 from
        /// the range class at S0+764.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012430(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = _m.ReadU32(c.V0 + 164u);
            c.A1 = c.S0 + 608u;
            c.A0 = c.A0 + 36u;
            c.RA = 2147558468u;
            game.func_8003E430(c, m);
            c.V0 = (uint)(sbyte)_m.ReadU8(c.S0 + 610u);
            // Any nonzero value, not just 1, becomes 0, and 0 becomes 1, so afterwards the byte is
            // always 0 or 1.
            if (c.V0 != 0)
            {
                c.V0 = 1u;
                _m.WriteU8(c.S0 + 610u, 0);
            }
            else
            {
                c.V0 = 1u;
                _m.WriteU8(c.S0 + 610u, (byte)(c.V0 & 0xFF));
            }
            c.A1 = 2148466688u;
            // The entry's halfword at +2 is an index n into a table reached through base-4484 (the
            // added 4294962812 wraps to a subtraction), then +96, then +12. (n<<1)+n shifted left
            // by 2 gives 12n, so n = 5 selects offset 60.
            c.V0 = (uint)(sbyte)_m.ReadU8(c.S0 + 610u);
            c.V1 = _m.ReadU32(c.S0 + 636u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = _m.ReadU16(c.V0 + 2u);
            c.V1 = _m.ReadU32(c.A1 + 4294962812u);
            c.V0 = c.A0 << 1;
            c.V1 = _m.ReadU32(c.V1 + 96u);
            c.V0 = c.V0 + c.A0;
            c.V1 = _m.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // S0+616 points into the descriptor's list at +8, stepping 8 bytes per unit of the
            // signed byte at S0+611.
            c.V0 = (uint)(sbyte)_m.ReadU8(c.S0 + 611u);
            _m.WriteU32(c.S0 + 612u, c.V1);
            c.V1 = _m.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            _m.WriteU32(c.S0 + 616u, c.V1);
            c.V1 = _m.ReadU32(c.S0 + 764u);
            c.V0 = 1u;
            // The range class maps to a value: 1 gives 210, 0 gives 300 and 2 gives 0. Any other
            // class leaves S0+664 unchanged.
            if (c.V1 == c.V0)
            {
                c.V0 = 210u;
                _m.WriteU32(c.S0 + 664u, c.V0);
            }
            else
            {
                c.V0 = 210u;
                if (c.V1 == 0u)
                {
                    c.V0 = 300u;
                    _m.WriteU32(c.S0 + 664u, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        _m.WriteU32(c.S0 + 664u, 0u);
                    }
                }
            }
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Stores the values 1, 1024 and 4293001216 into S0+272..280, and sets bit 0 of the
        /// halfword at +8 of the object at S0+132.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124F0_zl(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V1 = _m.ReadU32(c.S0 + 132u);
            c.V0 = 1u;
            _m.WriteU32(c.S0 + 272u, c.V0);
            c.V0 = 1024u;
            _m.WriteU32(c.S0 + 276u, c.V0);
            c.V0 = 4293001216u;
            _m.WriteU32(c.S0 + 280u, c.V0);
            c.V0 = _m.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 | 1u;
            _m.WriteU16(c.V1 + 8u, (ushort)(c.V0 & 0xFFFF));
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Fills a 12-byte block at SP+16: game.func_8002348C is first called with the block, 0 and
        /// 12. The routine then sets byte +2 to 3, word +4 to 22500, word +8 to an address 13380
        /// below 2147614720, and ORs 2076 into halfword +0. The block is passed with S0+608 to
        /// game.func_8003D6A8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012520(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.A2 = 12u;
            c.RA = 2147558704u;
            game.func_8002348C(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 608u;
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 13380u;
            _m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 3u;
            _m.WriteU8(c.SP + 18u, (byte)(c.V0 & 0xFF));
            c.V0 = _m.ReadU16(c.SP + 16u);
            c.V1 = 22500u;
            _m.WriteU32(c.SP + 20u, c.V1);
            c.V0 = c.V0 | 2076u;
            _m.WriteU16(c.SP + 16u, (ushort)(c.V0 & 0xFFFF));
            c.RA = 2147558844u;
            game.func_8003D6A8(c, m);
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Clears the bit with value 2048 in the record's word at +80 (the mask 4294965247 has only
        /// that bit off). It then builds the same kind of 12-byte block as func_80012520, but with
        /// byte 1, address offset 13368 and flags 2072, before calling game.func_8003D6A8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012560(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.V0 = 528482304u;
            c.A3 = _m.ReadU32(c.V0 + 164u);
            c.A2 = 12u;
            c.V0 = _m.ReadU32(c.A3 + 80u);
            c.V1 = 4294965247u;
            c.V0 = c.V0 & c.V1;
            _m.WriteU32(c.A3 + 80u, c.V0);
            c.RA = 2147558792u;
            game.func_8002348C(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 608u;
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 13368u;
            _m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 1u;
            _m.WriteU8(c.SP + 18u, (byte)(c.V0 & 0xFF));
            c.V0 = _m.ReadU16(c.SP + 16u);
            c.V1 = 22500u;
            _m.WriteU32(c.SP + 20u, c.V1);
            c.V0 = c.V0 | 2072u;
            _m.WriteU16(c.SP + 16u, (ushort)(c.V0 & 0xFFFF));
            c.RA = 2147558844u;
            game.func_8003D6A8(c, m);
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Clears byte +95 of the object at record+116.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125C4_zl(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = _m.ReadU32(c.V0 + 164u);
            c.V0 = _m.ReadU32(c.V0 + 116u);
            _m.WriteU8(c.V0 + 95u, 0);
            c.RA = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Per-update routine for the object at record+144, which it keeps in S1. It runs three zl
        /// routines on it, publishes the record's signed halfword at +90 and classifies it, and may
        /// fire an action when a second object is within range. It then decrements the timer held
        /// at +8 of the object at S1+708.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125F0_zl(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            // Unlike the other routines, this one allocates its own 56-byte frame and stores RA at
            // +52 and S2 at +48, above the S0 and S1 slots.
            c.SP = c.SP - 56u;
            _m.WriteU32(c.SP + 40u, c.S0);
            c.S0 = 528482304u;
            c.V0 = _m.ReadU32(c.S0 + 164u);
            _m.WriteU32(c.SP + 52u, c.RA);
            _m.WriteU32(c.SP + 48u, c.S2);
            _m.WriteU32(c.SP + 44u, c.S1);
            c.S1 = _m.ReadU32(c.V0 + 144u);
            c.A0 = c.S1;
            c.RA = 2147558936u;
            zl.func_80013958(c, m);
            c.A0 = c.S1;
            c.RA = 2147558944u;
            zl.func_80013E00(c, m);
            c.A0 = c.S1;
            c.RA = 2147558952u;
            zl.func_8001504C(c, m);
            c.A0 = _m.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(short)_m.ReadU16(c.A0 + 90u);
            // Only a positive halfword at record+90 is published. The block at base+5900 gets flag
            // 1, the value, the word at +36 of the object at record+8, and the halfword 4349.
            if ((int)c.V0 <= 0)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                c.V0 = 1u;
                _m.WriteU32(c.V1 + 5900u, c.V0);
                c.V0 = (uint)(short)_m.ReadU16(c.A0 + 90u);
                c.V1 = c.V1 + 5900u;
                _m.WriteU32(c.V1 + 4u, c.V0);
                c.V0 = _m.ReadU32(c.A0 + 8u);
                c.A0 = _m.ReadU32(c.V0 + 36u);
                c.V0 = 4349u;
                _m.WriteU16(c.V1 + 20u, (ushort)(c.V0 & 0xFFFF));
                _m.WriteU32(c.V1 + 16u, c.A0);
            }
            c.V0 = _m.ReadU32(c.S0 + 164u);
            c.V1 = (uint)(sbyte)_m.ReadU8(c.V0 + 92u);
            _m.WriteU32(c.S1 + 0u, c.V1);
            // The signed halfword sets the range class: up to 500 gives 2, 501 to 1000 gives 1,
            // and above that gives 0. For example, 750 gives class 1, which func_80012430 turns
            // into 210.
            c.V1 = (uint)(short)_m.ReadU16(c.V0 + 90u);
            c.V0 = (uint)((int)c.V1 < 501 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 2u;
                _m.WriteU32(c.S1 + 764u, c.V0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 1001 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 1u;
                    _m.WriteU32(c.S1 + 764u, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    _m.WriteU32(c.S1 + 764u, 0u);
                }
            }
            c.S2 = 528482304u;
            c.A1 = _m.ReadU32(c.S2 + 164u);
            c.V1 = (uint)(sbyte)_m.ReadU8(c.A1 + 92u);
            c.V0 = 2u;
            // The proximity check runs only when the record's signed byte at +92 is 2 or 15.
            if (c.V1 == c.V0 || c.V1 == 15u)
            {
                c.S0 = 2148466688u;
                // Subtracts the record's coordinates at +36/+40/+44 from those of the object at
                // +1328 of the structure pointed to from base-9412. The deltas go to SP+24..32,
                // and only the low 32 bits (LO) of each square are kept.
                c.A0 = _m.ReadU32(c.S0 - 9412u);
                c.V0 = _m.ReadU32(c.A0 + 1328u);
                c.V1 = _m.ReadU32(c.A1 + 36u);
                c.V0 = _m.ReadU32(c.V0 + 36u);
                c.V0 = c.V0 - c.V1;
                c.HI = (uint)(((int)(((long)(int)c.V0 * (long)(int)c.V0) >> 32)));
                c.LO = (uint)(((int)c.V0 * (int)c.V0));
                _m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = _m.ReadU32(c.A0 + 1328u);
                c.V1 = _m.ReadU32(c.A1 + 40u);
                c.V0 = _m.ReadU32(c.V0 + 40u);
                c.A3 = c.LO;
                c.V0 = c.V0 - c.V1;
                c.HI = (uint)(((int)(((long)(int)c.V0 * (long)(int)c.V0) >> 32)));
                c.LO = (uint)(((int)c.V0 * (int)c.V0));
                _m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = _m.ReadU32(c.A0 + 1328u);
                c.V1 = _m.ReadU32(c.A1 + 44u);
                c.V0 = _m.ReadU32(c.V0 + 44u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                c.HI = (uint)(((int)(((long)(int)c.V0 * (long)(int)c.V0) >> 32)));
                c.LO = (uint)(((int)c.V0 * (int)c.V0));
                c.V1 = 458752u;
                c.V1 = c.V1 | 31247u;
                _m.WriteU32(c.SP + 32u, c.V0);
                c.V0 = c.A3 + c.A2;
                c.T1 = c.LO;
                c.V0 = c.V0 + c.T1;
                // The comparison is unsigned against 489999. Deltas 300, 400 and 500 sum to
                // 500000, so that action is skipped; a delta sum of squares up to 489999 (distance
                // under 700) runs it.
                c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = c.SP + 24u;
                    c.A1 = c.A0;
                    c.RA = 2147559276u;
                    // The delta vector at SP+24 is passed as both A0 and A1 to game.func_800A4B9C.
                    // The stack words at SP+16 (1) and SP+20 (0) act as extra arguments for
                    // game.func_8003C74C, which receives the object and the three stored
                    // components.
                    game.func_800A4B9C(c, m);
                    c.V0 = 1u;
                    _m.WriteU32(c.SP + 16u, c.V0);
                    _m.WriteU32(c.SP + 20u, 0u);
                    c.A1 = _m.ReadU32(c.SP + 24u);
                    c.A2 = _m.ReadU32(c.SP + 28u);
                    c.V0 = _m.ReadU32(c.S0 - 9412u);
                    c.A3 = _m.ReadU32(c.SP + 32u);
                    c.A0 = _m.ReadU32(c.V0 + 1328u);
                    c.RA = 2147559316u;
                    game.func_8003C74C(c, m);
                    c.A0 = 13u;
                    c.A1 = 0u;
                    c.V1 = _m.ReadU32(c.S1 + 708u);
                    c.V0 = 48u;
                    // Setting the timer halfword to 48 starts the countdown below, which takes 12
                    // updates at 4 per update.
                    _m.WriteU16(c.V1 + 8u, (ushort)(c.V0 & 0xFFFF));
                    c.RA = 2147559340u;
                    game.func_80023058(c, m);
                    c.A0 = 0u;
                }
                // A0 is 0 on both paths before game.func_8004C550 is given S1+712, record+16 and
                // record+36. A nonzero V0 runs the action sequence on the object at the first word
                // of S1+744 and restarts the timer at 48.
                c.A3 = _m.ReadU32(c.S2 + 164u);
                c.A1 = c.S1 + 712u;
                c.A2 = c.A3 + 16u;
                c.A3 = c.A3 + 36u;
                c.RA = 2147559364u;
                game.func_8004C550(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = _m.ReadU32(c.S1 + 744u);
                    c.S0 = _m.ReadU32(c.V0 + 0u);
                    c.A0 = c.S0;
                    c.RA = 2147559392u;
                    game.func_80047F60(c, m);
                    c.A1 = 40u;
                    c.A0 = _m.ReadU32(c.S0 + 144u);
                    c.A2 = 0u;
                    c.RA = 2147559408u;
                    game.func_800877EC(c, m);
                    c.RA = 2147559416u;
                    game.func_80047F98(c, m);
                    c.V1 = _m.ReadU32(c.S1 + 708u);
                    c.V0 = 48u;
                    _m.WriteU16(c.V1 + 8u, (ushort)(c.V0 & 0xFFFF));
                }
            }
            c.V1 = _m.ReadU32(c.S1 + 708u);
            c.V0 = _m.ReadU16(c.V1 + 8u);
            // A timer already at 0 skips all of the countdown work. Otherwise the timer drops by 4
            // and is clamped at 0: a value of 2 becomes 0, not -2.
            if (c.V0 == 0u)
            {
                c.S0 = c.V0;
            }
            else
            {
                c.S0 = c.V0;
                c.V0 = c.S0 - 4u;
                if ((int)c.V0 >= 0)
                {
                    c.S0 = c.V0;
                }
                else
                {
                    c.V0 = 0u;
                    c.S0 = c.V0;
                }
                c.V0 = c.S0 & 65535u;
                // When the timer reaches 0, the flag value 8 is set in the word at +4. While it is
                // still running, that flag is cleared, the record's coordinates are copied into
                // S1+696..704, and halfword +10 is set to 2.
                if (c.V0 == 0u)
                {
                    _m.WriteU16(c.V1 + 8u, (ushort)(c.S0 & 0xFFFF));
                    c.V1 = _m.ReadU32(c.S1 + 708u);
                    c.V0 = _m.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 | 8u;
                    _m.WriteU32(c.V1 + 4u, c.V0);
                }
                else
                {
                    _m.WriteU16(c.V1 + 8u, (ushort)(c.S0 & 0xFFFF));
                    c.A1 = 4294967287u;
                    c.A0 = _m.ReadU32(c.S1 + 708u);
                    c.V1 = 528482304u;
                    c.V0 = _m.ReadU32(c.A0 + 4u);
                    c.V1 = _m.ReadU32(c.V1 + 164u);
                    c.V0 = c.V0 & c.A1;
                    _m.WriteU32(c.A0 + 4u, c.V0);
                    c.V0 = _m.ReadU32(c.V1 + 36u);
                    _m.WriteU32(c.S1 + 696u, c.V0);
                    c.V0 = _m.ReadU32(c.V1 + 40u);
                    _m.WriteU32(c.S1 + 700u, c.V0);
                    c.V0 = _m.ReadU32(c.V1 + 44u);
                    c.V1 = _m.ReadU32(c.S1 + 708u);
                    _m.WriteU32(c.S1 + 704u, c.V0);
                    c.V0 = 2u;
                    _m.WriteU16(c.V1 + 10u, (ushort)(c.V0 & 0xFFFF));
                }
                c.V1 = _m.ReadU32(c.S1 + 760u);
                c.V0 = 4294967295u;
                // The handle at S1+760 is created only while it equals 4294967295 (-1).
                // game.func_80066E28 gets 140, 0, the record's coordinates, the handle slot and a
                // stack argument of 0, and its return value is stored as the handle.
                if (c.V1 != c.V0)
                {
                    c.A0 = 140u;
                }
                else
                {
                    c.A0 = 140u;
                    c.A1 = 0u;
                    c.V0 = 528482304u;
                    c.A2 = _m.ReadU32(c.V0 + 164u);
                    c.A3 = c.S1 + 760u;
                    _m.WriteU32(c.SP + 16u, 0u);
                    c.A2 = c.A2 + 36u;
                    c.RA = 2147559628u;
                    game.func_80066E28(c, m);
                    _m.WriteU32(c.S1 + 760u, c.V0);
                }
                c.A0 = _m.ReadU32(c.S1 + 760u);
                c.A1 = 0u;
                // Shifting left by 17 and arithmetically right by 16 doubles the timer as a signed
                // 16-bit value, so 44 becomes 88. On the update where the timer reaches 0, this
                // call passes 0.
                c.A2 = c.S0 << 17;
                c.A2 = (uint)((int)c.A2 >> 16);
                c.A3 = c.A1;
                c.RA = 2147559656u;
                game.func_80068310(c, m);
            }
            c.RA = _m.ReadU32(c.SP + 52u);
            c.S2 = _m.ReadU32(c.SP + 48u);
            c.S1 = _m.ReadU32(c.SP + 44u);
            c.S0 = _m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

    }
}

#pragma warning restore CS0114, CS0108, CS0164, CS8981
