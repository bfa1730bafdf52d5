/*
 * Four routines drive a pool of 40-byte records that hang off a state block, whose address sits at
 * offset 44 of an owning object. func_8007C6C4 advances the pool by one step. It may call
 * func_8007C87C to fill up to four more records, counts down the word at +32 of each record, and
 * advances each record's words at 0, 4 and 8 by its words at 16, 20 and 24. It keeps flag values
 * in the halfword at state+2: 1 skips the step, 2 stops refills, and 4 means no record was live.
 * func_8007CA68 projects each live record through the GTE and writes four corner points and three
 * bytes into a matching 40-byte output entry, which it links into a depth-indexed list.
 * func_8007CE50 stands apart: a type byte picks the arguments for func_80043434, and then
 * func_800434EC is called.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007C6C4(CpuContext c, IMemory m)
        {
            // Memory is used through PSMemory for the typed reads and writes; if the IMemory
            // passed in is of another type, this cast throws.
            var a = (PSMemory)m;
            // Opens a 40-byte frame and saves RA and S0–S3 at SP+16..32. The matching loads at the
            // end restore them, so callers keep their S registers across this call.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 is the state block of the object in A0. S2 is its record array (+32), S1 the
            // record count (+24) and S3 a parameter block (+56). The countdown at +26 is read
            // sign-extended.
            c.S0 = a.ReadU32(c.A0 + 44u);
            c.S2 = a.ReadU32(c.S0 + 32u);
            c.S1 = a.ReadU16(c.S0 + 24u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 26u);
            c.S3 = a.ReadU32(c.S0 + 56u);
            // If the countdown is already zero and the previous step left flag value 4 (no live
            // record), value 256 is set in the halfword at offset 10 of the object itself. A
            // countdown that starts negative never triggers this.
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.S0 + 2u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU16(c.A0 + 10u);
                    c.V0 = c.V0 | 256u;
                    a.WriteU16(c.A0 + 10u, (ushort)(c.V0));
                }
            }
            // Flag value 1 skips the whole step. Value 4 is still set, so func_8007CA68 draws
            // nothing for this block.
            c.V1 = a.ReadU16(c.S0 + 2u);
            c.V0 = c.V1 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 | 4u;
                a.WriteU16(c.S0 + 2u, (ushort)(c.V0));
            }
            else
            {
                // Value 4 is set up front and cleared by the first live record found in the loop
                // below. After the loop it therefore means every record's counter was zero.
                c.V0 = c.V1 | 4u;
                a.WriteU16(c.S0 + 2u, (ushort)(c.V0));
                // Refills happen only while flag value 2 is clear and the fill counter at +52 is
                // below the record count. A0 still holds the object, as func_8007C87C expects.
                c.V0 = c.V0 & 2u;
                if (c.V0 == 0u)
                {
                    c.V0 = a.ReadU16(c.S0 + 52u);
                    c.V1 = a.ReadU16(c.S0 + 24u);
                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S1;
                        c.RA = 0x8007C764u;
                        func_8007C87C(c, m);
                    }
                }
                // Post-decrement loop: S1 is tested before it is reduced, so a count of N gives N
                // passes and a count of 0 gives none. A2 points 8 bytes into the current record,
                // so its offsets reach fields +4 to +32.
                c.V0 = c.S1;
                c.S1 = c.S1 - 1u;
                if (c.V0 != 0u)
                {
                    c.A2 = c.S2 + 8u;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A2 + 24u);
                        // A record whose counter at +32 is zero is skipped; the subtraction here
                        // only changes a scratch register.
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.V0 - 1u;
                        }
                        else
                        {
                            // For a live record, the counter is decremented and flag value 4 is
                            // cleared; the mask 65531 keeps every other bit.
                            c.V0 = c.V0 - 1u;
                            a.WriteU32(c.A2 + 24u, c.V0);
                            c.V0 = a.ReadU16(c.S0 + 2u);
                            c.V0 = c.V0 & 65531u;
                            a.WriteU16(c.S0 + 2u, (ushort)(c.V0));
                            // The word at +20 is lowered by params+36 and raised by params+32.
                            // Both branches give the same net result, v - p36 + p32, and they
                            // store nothing when both parameters are zero.
                            c.V0 = a.ReadU32(c.S3 + 32u);
                            if (c.V0 != 0u)
                            {
                                c.V0 = a.ReadU32(c.A2 + 12u);
                                c.V1 = a.ReadU32(c.S3 + 36u);
                                c.V0 = c.V0 - c.V1;
                                a.WriteU32(c.A2 + 12u, c.V0);
                                c.V1 = a.ReadU32(c.S3 + 32u);
                                c.V0 = c.V0 + c.V1;
                                a.WriteU32(c.A2 + 12u, c.V0);
                            }
                            else
                            {
                                c.V1 = a.ReadU32(c.S3 + 36u);
                                if (c.V1 != 0u)
                                {
                                    c.V0 = a.ReadU32(c.A2 + 12u);
                                    c.V0 = c.V0 - c.V1;
                                    a.WriteU32(c.A2 + 12u, c.V0);
                                }
                            }
                            // Each word at 0, 4 and 8 is advanced by the word 16 bytes after it,
                            // and +4 uses the value just adjusted above. Example: +4 = 65536, +20
                            // = 2048, p36 = 256, p32 = 0 gives +20 = 1792 and +4 = 67328.
                            c.V0 = a.ReadU32(c.S2 + 0u);
                            c.V1 = a.ReadU32(c.A2 + 8u);
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32(c.S2 + 0u, c.V0);
                            c.V0 = a.ReadU32(c.A2 - 4u);
                            c.A0 = a.ReadU32(c.A2 + 12u);
                            c.V1 = a.ReadU32(c.A2 + 0u);
                            c.A1 = a.ReadU32(c.A2 + 16u);
                            c.V0 = c.V0 + c.A0;
                            c.V1 = c.V1 + c.A1;
                            a.WriteU32(c.A2 - 4u, c.V0);
                            a.WriteU32(c.A2 + 0u, c.V1);
                        }
                        // Both cursors move by the 40-byte record size.
                        c.A2 = c.A2 + 40u;
                        c.S2 = c.S2 + 40u;
                        c.V0 = c.S1;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S1 = c.S1 - 1u;
                    }
                    c.S1 = c.S1 - 1u;
                }
                // A positive countdown at +26 is decremented and stored; reaching zero (for
                // example 1 → 0) sets flag value 2, which stops further refills. Zero or negative
                // values are left unchanged.
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 26u);
                c.V1 = a.ReadU16(c.S0 + 26u);
                if ((int)c.V0 > 0)
                {
                    c.V0 = c.V1 - 1u;
                    a.WriteU16(c.S0 + 26u, (ushort)(c.V0));
                    c.V0 = c.V0 << 16;
                    if (c.V0 == 0u)
                    {
                        c.V0 = a.ReadU16(c.S0 + 2u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU16(c.S0 + 2u, (ushort)(c.V0));
                    }
                }
                else
                {
                    c.V0 = c.V1 - 1u;
                }
            }
            // Restores the saved registers and pops the frame.
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007C87C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // S1 is the state block of the object in A0 and S3 is its parameter block. Starting S2
            // at 3 makes the loop run four times: the decremented values are 2, 1, 0 and then -1,
            // whose low 16 bits 0xFFFF end it.
            c.S1 = a.ReadU32(c.A0 + 44u);
            c.S2 = 3u;
            c.S3 = a.ReadU32(c.S1 + 56u);
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The fill counter at +52 selects record idx at array + idx*40 (idx*5, then *8).
                // idx+1 is stored back whether or not the record is then filled.
                c.V1 = a.ReadU16(c.S1 + 52u);
                c.A0 = c.V1 + 1u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.S1 + 32u);
                c.V0 = c.V0 << 3;
                a.WriteU16(c.S1 + 52u, (ushort)(c.A0));
                c.S0 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.S1 + 24u);
                c.A0 = c.A0 & 65535u;
                // A record is filled only when idx+1 is still below the count at +24. Example:
                // with count 10, counter 8 fills record 8 and leaves 9, while counter 9 fills
                // nothing and leaves 10.
                c.A0 = (c.A0 < c.V0) ? 1u : 0u;
                // V1 carries S2-1 on both paths, so the loop test sees the same decrement.
                c.V1 = c.S2 - 1u;
                if (c.A0 != 0u)
                {
                    c.RA = 0x8007C8E0u;
                    // The counter at +32 is the low 7 bits (0–127) of func_800A43B8's result,
                    // clamped to the halfword bounds at +28 (lower) and +30 (upper). Example: 5
                    // with bounds 10..100 becomes 10, and 120 becomes 100.
                    func_800A43B8(c, m);
                    c.V1 = c.V0 & 127u;
                    a.WriteU32(c.S0 + 32u, c.V1);
                    c.A0 = a.ReadU16(c.S1 + 28u);
                    c.V0 = (c.V1 < c.A0) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = a.ReadU16(c.S1 + 30u);
                        c.V0 = (c.A0 < c.V1) ? 1u : 0u;
                    }
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.S0 + 32u, c.A0);
                    }
                    // The words at 0, 4 and 8 start from the signed halfwords at +36, +38 and +40,
                    // shifted into the upper 16 bits. +4 also gets an offset of ((r & 8191) -
                    // 4096) << 9, which ranges from -2097152 to 2096640.
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 36u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S0 + 0u, c.V0);
                    c.RA = 0x8007C928u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096u;
                    c.V1 = (uint)(short)a.ReadU16(c.S1 + 38u);
                    c.V0 = c.V0 << 9;
                    c.V1 = c.V1 << 16;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 4u, c.V1);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 40u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S0 + 8u, c.V0);
                    c.RA = 0x8007C958u;
                    func_800A43B8(c, m);
                    // The increments at +16 and +24 are ((r & 8191) - 4096) << 5, from -131072 to
                    // 131040. The one at +20 is params+32 plus the same spread << 3, from -32768
                    // to 32760.
                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096u;
                    c.V0 = c.V0 << 5;
                    a.WriteU32(c.S0 + 16u, c.V0);
                    c.RA = 0x8007C96Cu;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096u;
                    c.V1 = a.ReadU32(c.S3 + 32u);
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.S0 + 20u, c.V1);
                    c.RA = 0x8007C988u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096u;
                    c.V0 = c.V0 << 5;
                    a.WriteU32(c.S0 + 24u, c.V0);
                    // The high-word multiply and the shifts compute the updated fill counter
                    // modulo 3. For 7, HI >> 1 is 2, and 7 - 2*3 = 1.
                    c.A0 = a.ReadU16(c.S1 + 52u);
                    c.V0 = 2863267840u;
                    c.V0 = c.V0 | 43691u;
                    {
                        ulong __p = (ulong)c.A0 * (ulong)c.V0;
                        c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
                    }
                    c.A1 = c.HI;
                    c.V1 = c.A1 >> 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.A0 - c.V0;
                    c.A0 = c.A0 & 65535u;
                    c.V0 = 1u;
                    // The remainder decides where a 5-bit value from func_800A43B8 goes in the
                    // word at +36: 0 puts it in bits 0–4, 1 in bits 5–9 and 2 in bits 10–14. The
                    // whole word is written, so the other two fields are zero; func_8007CA68 reads
                    // all three back.
                    if (c.A0 == c.V0)
                    {
                        c.RA = 0x8007CA14u;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 31u;
                        c.V0 = c.V0 << 5;
                        a.WriteU32(c.S0 + 36u, c.V0);
                    }
                    else
                    {
                        c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.S2 - 1u;
                            if (c.A0 == 0u)
                            {
                                c.RA = 0x8007CA04u;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 31u;
                                a.WriteU32(c.S0 + 36u, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2u;
                            c.V1 = c.S2 - 1u;
                            if (c.A0 == c.V0)
                            {
                                c.RA = 0x8007CA28u;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 31u;
                                c.V0 = c.V0 << 10;
                                a.WriteU32(c.S0 + 36u, c.V0);
                            }
                        }
                    }
                    c.V1 = c.S2 - 1u;
                }
                // S2 takes the decremented value, and the loop ends when its low 16 bits reach
                // 0xFFFF.
                c.S2 = c.V1;
                c.V1 = c.V1 & 65535u;
                c.V0 = 65535u;
            } while (c.V1 != c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CA68(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 72u;
            a.WriteU32(c.SP + 64u, c.RA);
            a.WriteU32(c.SP + 60u, c.S5);
            a.WriteU32(c.SP + 56u, c.S4);
            a.WriteU32(c.SP + 52u, c.S3);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            // A0 is a structure whose +8 holds the object, and S2 is that object's state block.
            c.A3 = a.ReadU32(c.A0 + 8u);
            c.S2 = a.ReadU32(c.A3 + 44u);
            // The index at state+48 picks a pointer from the table whose address sits at GP+1984.
            // That entry's bytes at +2 and +3, each multiplied by the signed scale at state+44
            // (low word kept), give S5 and S4, which are later divided by depth.
            c.V0 = a.ReadU32(c.S2 + 48u);
            c.V1 = a.ReadU32(c.GP + 1984u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0 + 0u);
            c.A1 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            {
                long __p = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
            }
            c.S5 = c.LO;
            c.V1 = a.ReadU8(c.V1 + 3u);
            {
                long __p = (long)(int)c.V1 * (long)(int)c.A1;
                c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
            }
            // S3 walks the records. The word at offset 4 of the constant base address selects one
            // of the pointers starting at A0+12, giving S0, the first of the 40-byte output
            // entries paired one to one with the records.
            c.S3 = a.ReadU32(c.S2 + 32u);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.S1 = a.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU16(c.S2 + 2u);
            c.S0 = a.ReadU32(c.A0 + 12u);
            c.V0 = c.V0 & 4u;
            c.S4 = c.LO;
            // Nothing is drawn when flag value 4 is set, that is, when the last step found no live
            // record or was skipped.
            if (c.V0 == 0u)
            {
                // Stores the object's +12 pointer at base+56, then calls func_800A4E3C with A0 =
                // (base+8 pointer)+160, A1 = that pointer and A2 = the base+52 pointer.
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 52u);
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 8u);
                c.A1 = a.ReadU32(c.A3 + 12u);
                c.At = 528482304u;
                a.WriteU32(c.At + 56u, c.A1);
                c.A0 = c.A0 + 160u;
                c.RA = 0x8007CB20u;
                func_800A4E3C(c, m);
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 8u);
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 56u);
                // Builds three halfwords at SP+16: halfwords +20, +24 and +28 of the base+56
                // structure, minus halfwords +116, +120 and +124 of the structure at (base+8)+124.
                // func_800A4880 receives them in A1, with A0 = (base+8)+160 and A2 = (base+52)+20.
                c.V1 = a.ReadU32(c.A2 + 124u);
                c.V0 = a.ReadU16(c.A3 + 20u);
                c.V1 = a.ReadU16(c.V1 + 116u);
                c.A1 = c.SP + 16u;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V1 = a.ReadU32(c.A2 + 124u);
                c.V0 = a.ReadU16(c.A3 + 24u);
                c.V1 = a.ReadU16(c.V1 + 120u);
                c.A0 = c.A2 + 160u;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 18u, (ushort)(c.V0));
                c.V1 = a.ReadU32(c.A2 + 124u);
                c.V0 = a.ReadU16(c.A3 + 28u);
                c.A2 = 528482304u;
                c.A2 = a.ReadU32(c.A2 + 52u);
                c.V1 = a.ReadU16(c.V1 + 124u);
                c.A2 = c.A2 + 20u;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 20u, (ushort)(c.V0));
                c.RA = 0x8007CB84u;
                func_800A4880(c, m);
                // The eight words at the base+52 pointer go into GTE control registers 0–7: the
                // rotation matrix (0–4) and translation (5–7) used by each projection below.
                // func_800A4880 was given the address of the words that become registers 5–7.
                c.T7 = 528482304u;
                c.T7 = a.ReadU32(c.T7 + 52u);
                c.T4 = a.ReadU32(c.T7 + 0u);
                c.T5 = a.ReadU32(c.T7 + 4u);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x8007CB98u);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x8007CB9Cu);
                c.T4 = a.ReadU32(c.T7 + 8u);
                c.T5 = a.ReadU32(c.T7 + 12u);
                c.T6 = a.ReadU32(c.T7 + 16u);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x8007CBACu);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x8007CBB0u);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8007CBB4u);
                c.T4 = a.ReadU32(c.T7 + 20u);
                c.T5 = a.ReadU32(c.T7 + 24u);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x8007CBC0u);
                c.T6 = a.ReadU32(c.T7 + 28u);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x8007CBC8u);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x8007CBCCu);
                c.V0 = c.S1;
                c.S1 = c.S1 - 1u;
                if (c.V0 != 0u)
                {
                    // T2 = 0x00FFFFFF and T3 = 0xFF000000 split a word into its low 24 bits and
                    // its top byte for list linking. A1 tracks record+32 (the counter) and A2
                    // tracks output entry+26.
                    c.T2 = 16711680u;
                    c.T2 = c.T2 | 65535u;
                    c.T3 = 4278190080u;
                    c.A2 = c.S0 + 26u;
                    c.A1 = c.S3 + 32u;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // A record with a zero counter is skipped, but its output entry is still
                        // stepped over.
                        c.V0 = a.ReadU32(c.A1 + 0u);
                        if (c.V0 != 0u)
                        {
                            // The upper halfwords of the words at 0, 4 and 8 form a signed vector
                            // at SP+16. It is loaded into GTE data registers 0 and 1 and
                            // projected, and register 19, the resulting screen depth, is stored at
                            // SP+32.
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 2u);
                            a.WriteU16(c.SP + 16u, (ushort)(c.V0));
                            c.V0 = (uint)(short)a.ReadU16(c.A1 - 26u);
                            a.WriteU16(c.SP + 18u, (ushort)(c.V0));
                            c.V0 = (uint)(short)a.ReadU16(c.A1 - 22u);
                            a.WriteU16(c.SP + 20u, (ushort)(c.V0));
                            c.V0 = c.SP + 16u;
                            uint tv0 = a.ReadU32(c.V0); ZalriVel.Runtime.Gte.Write(0, tv0);
                            uint tv1 = a.ReadU32(c.V0 + 4u); ZalriVel.Runtime.Gte.Write(1, tv1);
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32u;
                            uint tv2 = ZalriVel.Runtime.Gte.Read(19); a.WriteU32(c.V0, tv2);
                            c.V1 = a.ReadU32(c.SP + 32u);
                            // Depth must be at least 3 and below the halfword at base+142, both as
                            // signed compares; any other depth skips the record. Because depth is
                            // then at least 3, the divisions below never reach their zero or
                            // overflow guards.
                            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = 528482304u;
                                c.V0 = a.ReadU16(c.V0 + 142u);
                                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    if (c.V1 != 0u)
                                    {
                                        if (c.S5 == 2147483648u && c.V1 == uint.MaxValue)
                                        {
                                            c.LO = 2147483648u; c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)c.S5 / (int)c.V1); c.HI = (uint)((int)c.S5 % (int)c.V1);
                                        }
                                    }
                                    // Half-width T1 = S5 / depth, truncated toward zero. Only its
                                    // sign-extended low 16 bits are compared, and a value of 96 or
                                    // more skips the record. Example: S5 = 6000 and depth 200 give
                                    // 30.
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 << 16;
                                    c.T0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = ((int)c.T0 < 96) ? 1u : 0u;
                                    if (c.V0 != 0u)
                                    {
                                        if (c.V1 != 0u)
                                        {
                                            if (c.S4 == 2147483648u && c.V1 == uint.MaxValue)
                                            {
                                                c.LO = 2147483648u; c.HI = 0u;
                                            }
                                            else
                                            {
                                                // Half-height A3 = S4 / depth, computed the same way
                                                // but with no size limit.
                                                c.LO = (uint)((int)c.S4 / (int)c.V1); c.HI = (uint)((int)c.S4 % (int)c.V1);
                                            }
                                        }
                                        c.V0 = c.LO;
                                        c.A3 = c.V0;
                                        c.V0 = c.SP + 24u;
                                        // GTE register 14 holds the projected screen position; its
                                        // x and y halfwords land at SP+24 and SP+26.
                                        uint tv3 = ZalriVel.Runtime.Gte.Read(14);
                                        uint outv = c.V0;
                                        a.WriteU32(outv, tv3);
                                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, outv, tv3, false);
                                        // The bytes at entry+4, +5 and +6 each get min(counter*8,
                                        // field*8) for the 5-bit fields of record+36, isolated by
                                        // the masks 31, 992 and 31744. Example: field 20 with
                                        // counter 5 gives min(160, 40) = 40, so the values drop as
                                        // the counter runs out. Since field*8 ≤ 248, each result
                                        // fits in its byte.
                                        c.V1 = a.ReadU32(c.A1 + 0u);
                                        c.V0 = a.ReadU32(c.A1 + 4u);
                                        c.V1 = c.V1 << 3;
                                        c.V0 = c.V0 & 31u;
                                        c.A0 = c.V0 << 3;
                                        c.V0 = (c.A0 < c.V1) ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = c.A0;
                                        }
                                        a.WriteU8(c.A2 - 22u, (byte)(c.V1));
                                        c.V0 = a.ReadU32(c.A1 + 0u);
                                        c.V1 = a.ReadU32(c.A1 + 4u);
                                        c.A0 = c.V0 << 3;
                                        c.V1 = c.V1 & 992u;
                                        c.V1 = c.V1 >> 2;
                                        c.V0 = (c.V1 < c.A0) ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = c.V1;
                                        }
                                        a.WriteU8(c.A2 - 21u, (byte)(c.A0));
                                        c.V0 = a.ReadU32(c.A1 + 0u);
                                        c.V1 = a.ReadU32(c.A1 + 4u);
                                        c.A0 = c.V0 << 3;
                                        c.V1 = c.V1 & 31744u;
                                        c.V1 = c.V1 >> 7;
                                        c.V0 = (c.V1 < c.A0) ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = c.V1;
                                        }
                                        a.WriteU8(c.A2 - 20u, (byte)(c.A0));
                                        // Half-width shrinks by (bound - counter) >> 2, where
                                        // bound is the upper counter bound at state+30; if nothing
                                        // positive remains, it becomes 1. Example: T1 = 20 and
                                        // bound 100 give 10 for counter 60, and 1 for counter 20.
                                        c.V0 = a.ReadU16(c.S2 + 30u);
                                        c.V1 = a.ReadU32(c.A1 + 0u);
                                        c.V0 = c.V0 - c.V1;
                                        c.V1 = c.V0 >> 2;
                                        c.V0 = c.V1 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.T0 - c.V0;
                                        if ((int)c.V0 > 0)
                                        {
                                            c.V0 = c.T1 - c.V1;
                                        }
                                        else
                                        {
                                            c.V0 = 1u;
                                        }
                                        c.T0 = c.V0;
                                        // Half-height gets the same reduction, based on A3.
                                        c.V1 = c.A3 << 16;
                                        c.V0 = a.ReadU16(c.S2 + 30u);
                                        c.A0 = a.ReadU32(c.A1 + 0u);
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V0 = c.V0 - c.A0;
                                        c.A0 = c.V0 >> 2;
                                        c.V0 = c.A0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V1 = c.V1 - c.V0;
                                        if ((int)c.V1 > 0)
                                        {
                                            c.V1 = c.A3 - c.A0;
                                        }
                                        else
                                        {
                                            c.V1 = 1u;
                                        }
                                        // Corners around the screen point (x, y) are written to
                                        // entry offsets 8/10, 16/18, 24/26 and 32/34 as (x-w,
                                        // y-h), (x+w, y-h), (x-w, y+h) and (x+w, y+h).
                                        c.V0 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 - c.T0;
                                        a.WriteU16(c.A2 - 18u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 - 2u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 24u);
                                        c.V0 = c.V0 + c.T0;
                                        a.WriteU16(c.A2 - 10u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 + 6u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 26u);
                                        c.A3 = c.V1;
                                        c.V0 = c.V0 - c.A3;
                                        a.WriteU16(c.A2 - 16u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 - 8u, (ushort)(c.V0));
                                        c.V0 = a.ReadU16(c.SP + 26u);
                                        c.V0 = c.V0 + c.A3;
                                        a.WriteU16(c.A2 + 8u, (ushort)(c.V0));
                                        a.WriteU16(c.A2 + 0u, (ushort)(c.V0));
                                        // The entry is linked in at slot depth*4 of the table
                                        // whose address is at base+156. The entry's low 24 bits
                                        // take the slot's old link, and the slot's low 24 bits
                                        // take the entry's address; each keeps its own top byte.
                                        // An entry added later at the same depth comes before
                                        // earlier ones in that chain.
                                        c.A0 = a.ReadU32(c.SP + 32u);
                                        c.V0 = 528482304u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.V1 = a.ReadU32(c.S0 + 0u);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.V1 & c.T3;
                                        c.V0 = c.V0 & c.T2;
                                        c.V1 = c.V1 | c.V0;
                                        a.WriteU32(c.S0 + 0u, c.V1);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.S0 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }
                            }
                        }
                        // All four cursors step together by 40, keeping the record, its counter
                        // pointer and its output entry aligned.
                        c.A1 = c.A1 + 40u;
                        c.S3 = c.S3 + 40u;
                        c.A2 = c.A2 + 40u;
                        c.S0 = c.S0 + 40u;
                        c.V0 = c.S1;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S1 = c.S1 - 1u;
                    }
                    c.S1 = c.S1 - 1u;
                }
            }
            c.RA = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 72u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CE50(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // V1 is the object at base+164 and A1 is its +12 pointer. The byte at A1+6 selects the
            // arguments for func_80043434.
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A1 = a.ReadU32(c.V1 + 12u);
            c.A0 = a.ReadU8(c.A1 + 6u);
            c.V0 = 1u;
            // Type 1 takes A0 and A1 from the halfword at +48 and the byte at +52 of that same
            // structure. Every path passes V1's halfwords +36 and +40 as A2 and A3, halfword +44
            // at SP+16 and 0 at SP+20, the fifth and sixth argument slots under the MIPS calling
            // convention.
            if (c.A0 == c.V0)
            {
                c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                c.A0 = a.ReadU16(c.A1 + 48u);
                c.A1 = a.ReadU8(c.A1 + 52u);
                c.A2 = a.ReadU16(c.V1 + 36u);
                c.A3 = a.ReadU16(c.V1 + 40u);
                c.V0 = a.ReadU16(c.V1 + 44u);
                a.WriteU32(c.SP + 20u, 0u);
                a.WriteU32(c.SP + 16u, c.V0);
                c.RA = 0x8007CEE0u;
                func_80043434(c, m);
                // After the call, value 262144 is set in the word at offset 40 of a structure at a
                // constant address. Then func_800434EC is called, and its result in V0 becomes A0.
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 5744u;
                c.V0 = a.ReadU32(c.V1 + 40u);
                c.A0 = 262144u;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.V1 + 40u, c.V0);
                c.RA = 0x8007CEFCu;
                func_800434EC(c, m);
                // A1 and V1 are not preserved across calls, so the object is reloaded. When the
                // word at +52 of its +12 structure is 5, the returned structure's +12 block
                // receives a word from a constant address at +48 and, at +52, the word at +0 of
                // the object's +12 structure.
                c.A1 = 528482304u;
                c.A1 = a.ReadU32(c.A1 + 164u);
                c.V1 = a.ReadU32(c.A1 + 12u);
                c.A0 = c.V0;
                c.V1 = a.ReadU32(c.V1 + 52u);
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.A0 + 12u);
                    c.V0 = a.ReadU32(c.V0 - 4564u);
                    a.WriteU32(c.V1 + 48u, c.V0);
                    c.V0 = a.ReadU32(c.A1 + 12u);
                    c.V1 = a.ReadU32(c.A0 + 12u);
                    c.V0 = a.ReadU32(c.V0 + 0u);
                    a.WriteU32(c.V1 + 52u, c.V0);
                }
                else
                {
                    c.V0 = 2148466688u;
                }
            }
            else
            {
                bool spawn;
                // For other type bytes, 0 gives A0 = 15, A1 = 0; 2 gives A0 = 79, A1 = 0; and 3
                // gives A0 = 79, A1 = 1. Any other value calls nothing. The byte is unsigned and 1
                // was handled above, so the signed test below 2 only admits 0 here.
                c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    spawn = c.A0 == 0u;
                    c.A0 = 15u;
                    if (spawn)
                    {
                        c.A1 = 0u;
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 3u;
                        c.A0 = 79u;
                        c.A1 = 0u;
                        spawn = true;
                    }
                    else
                    {
                        c.V0 = 3u;
                        spawn = c.A0 == c.V0;
                        c.A0 = 79u;
                        if (spawn)
                        {
                            c.A1 = 1u;
                        }
                    }
                }
                // Passes the same A2, A3 and stack arguments as type 1, then calls func_800434EC,
                // whose result is not used here.
                if (spawn)
                {
                    c.A2 = a.ReadU16(c.V1 + 36u);
                    c.A3 = a.ReadU16(c.V1 + 40u);
                    c.V0 = a.ReadU16(c.V1 + 44u);
                    a.WriteU32(c.SP + 20u, 0u);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.RA = 0x8007CF78u;
                    func_80043434(c, m);
                    c.RA = 0x8007CF80u;
                    func_800434EC(c, m);
                }
            }
            // Restores RA and pops the 32-byte frame.
            c.RA = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

    }
}
