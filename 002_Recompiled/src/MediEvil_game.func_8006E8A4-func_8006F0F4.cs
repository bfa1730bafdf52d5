/*
 * Steps, adjusts and formats entries of a 43-entry table whose 20-byte records sit at a fixed
 * base. The current u16 value of each entry sits in a parallel array at offset 128 of the object
 * pointed to by GP+1384. func_8006E8A4 applies a pending index step (GP+1820) and a pending value
 * change (GP+1812) to the selected entry. It then writes that entry's text into the buffer whose
 * address is at offset 24 of the object at GP+1552, and publishes that address at GP+1572.
 * func_8006EF70 fills the value array from the table's maxima and initialises the same object. The
 * smaller routines wrap counters (offset 280 modulo 5000, an index at offset 220 of the object at
 * GP+1136 over 0..30, GP+1824 over 0..14) or toggle bits of a shared flag word before calling
 * follow-up routines.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes a pointer in A0 whose record at +24 receives layout values. The pending step and
        /// pending change are each consumed by one call, since both are zeroed once applied. The
        /// text it builds is left in the shared buffer for whoever reads GP+1572.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006E8A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            c.V1 = 2148401152u;
            // The current index is read sign-extended. S3 becomes base-24760 + index*20 ((index*4
            // + index)*4), the entry's record.
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1816u);
            c.A1 = a.ReadU32(c.GP + 1384u);
            c.V1 = c.V1 -24760u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 24u, c.S0);
            c.A0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.V0 = c.V0 << 2;
            c.S3 = c.V0 + c.V1;
            // S2 = object + 128 + index*4, the entry's u16 value slot. For example, index 3 gives
            // record base+60 and slot object+140.
            c.A0 = c.A0 +128u;
            c.S2 = c.A1 + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1820u);
            c.A0 = a.ReadU16(c.GP + 1820u);
            // A zero step leaves the index unchanged. Otherwise the loop keeps adding the step
            // until it lands on an entry whose looked-up pointer is nonzero.
            if (c.V0 == 0u)
            {
                c.A2 = c.A0;
            }
            else
            {
                c.A2 = c.A0;
                c.T2 = 4294967295u;
                c.T1 = 42u;
                c.T0 = c.V1;
                c.V0 = 2148401152u;
                c.A3 = c.V0 -23692u;
                // This is the pointer array used to test each candidate. Record byte +5 selects a
                // signed u16 in the table at base-23692, and that u16 times 4 indexes this array
                // of words.
                c.A0 = a.ReadU32(c.GP + 1984u);
                while(true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.GP + 1816u);
                    c.V0 = c.V0 + c.A2;
                    a.WriteU16(c.GP + 1816u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Wrap rules: a result of -1 becomes 42, and a signed result of 43 or more
                    // becomes 0. So stepping +1 from 42 gives 0, and stepping -1 from 0 gives 42.
                    if (c.V0 != c.T2)
                    {
                        c.V0 = (uint)((int)c.V0 < 43 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V0 < 43 ? 1 : 0);
                        a.WriteU16(c.GP + 1816u, (ushort)c.T1);
                        goto L_8006E9C0;
                    }
                    if (c.V0 == 0u)
                    {
                        a.WriteU16(c.GP + 1816u, 0);
                    }
                    L_8006E9C0:
                    c.V0 = (uint)(short)a.ReadU16(c.GP + 1816u);
                    c.V1 = c.V0 << 2;
                    c.V0 = c.V1 + c.V0;
                    c.V0 = c.V0 << 2;
                    c.S3 = c.V0 + c.T0;
                    c.V0 = a.ReadU8(c.S3 + 5u);
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.A3;
                    c.V0 = (uint)(short)a.ReadU16(c.V0);
                    c.V1 = c.V1 +128u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = a.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    c.S2 = c.A1 + c.V1;
                }
                // Sets the slot address for the accepted index; the assignment inside the loop
                // only runs for rejected candidates.
                c.S2 = c.A1 + c.V1;
            }
            c.V1 = 2148401152u;
            c.V1 = c.V1 -23692u;
            c.S1 = c.S1 +24u;
            // Clears the pending step so it is applied only once.
            a.WriteU16(c.GP + 1820u, 0);
            c.V0 = a.ReadU8(c.S3 + 5u);
            // A1 is a word read from a fixed address +4. Scaled by 28 ((A1*8 - A1)*4) and added to
            // the word at S1+12, it selects the element passed to func_800621BC together with the
            // entry's pointer S0.
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A1 << 3;
            c.A0 = c.A0 - c.A1;
            c.A0 = c.A0 << 2;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = a.ReadU32(c.GP + 1984u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 12u);
            c.S0 = a.ReadU32(c.V0);
            c.A0 = c.V1 + c.A0;
            c.A1 = c.S0;
            c.RA = 2147936740u;
            func_800621BC(c, m);
            // Layout: S1+4 = the u16 at offset 84 of the object at GP+1552, minus byte 2 of the
            // entry data, minus 70. S1+6 = -((byte 3 - 15) >> 1); for example, byte 3 = 25 gives
            // -5.
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.V1 = a.ReadU8(c.S0 + 2u);
            c.V0 = a.ReadU16(c.V0 + 84u);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 -70u;
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S0 + 3u);
            c.V1 = (uint)(short)a.ReadU16(c.GP + 1812u);
            c.V0 = c.V0 -15u;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = 0u - c.V0;
            a.WriteU16(c.S1 + 6u, (ushort)c.V0);
            // A pending change of exactly 32767 is handled separately. func_8005E104 receives the
            // index, 0 and 1, and then the change is cleared, so the value logic below never sees
            // it.
            c.V0 = 32767u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.A1 = 0u;
                c.A0 = (uint)(short)a.ReadU16(c.GP + 1816u);
                c.A2 = 1u;
                c.RA = 2147936820u;
                func_8005E104(c, m);
                a.WriteU16(c.GP + 1812u, 0);
                c.V0 = 2148466688u;
            }
            // When bit 0x100000 of the word at a fixed address +6440 is set, the slot toggles. A
            // value at its maximum drops to 0 if record flag 0x2000 is set, or to -1 otherwise;
            // any other value is set to the maximum. The maximum is 4096 for records with flag 4,
            // else the record's u16 at +10.
            c.V0 = a.ReadU32(c.V0 + 6440u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u)
            {
                c.A1 = a.ReadU32(c.S3);
                c.V0 = c.A1 & 4u;
                if (c.V0 == 0u)
                {
                    c.V0 = 4096u;
                }
                else
                {
                    c.V0 = 4096u;
                    c.V1 = (uint)(short)a.ReadU16(c.S2);
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 4096u;
                        goto L_8006EB88;
                    }
                    c.V1 = 4096u;
                    a.WriteU16(c.S2, (ushort)c.V1);
                    goto L_8006EBAC;
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2);
                c.V0 = (uint)(short)a.ReadU16(c.S3 + 10u);
                c.A0 = a.ReadU16(c.S3 + 10u);
                if (c.V1 != c.V0)
                {
                    c.V1 = c.A0;
                    goto L_8006EB9C;
                }
                c.V1 = c.A0;
                L_8006EB88:
                c.V0 = c.A1 & 8192u;
                if (c.V0 != 0u)
                {
                    c.V1 = 0u;
                }
                else
                {
                    c.V1 = 0u;
                    c.V1 = 4294967295u;
                }
                L_8006EB9C:
                a.WriteU16(c.S2, (ushort)c.V1);
            }
            L_8006EBAC:
            c.A1 = (uint)(short)a.ReadU16(c.GP + 1812u);
            c.A2 = a.ReadU16(c.GP + 1812u);
            if (c.A1 == 0u)
            {
                c.A3 = 4294967295u;
            }
            else
            {
                c.A3 = 4294967295u;
                c.V1 = (uint)(short)a.ReadU16(c.S2);
                c.A0 = a.ReadU16(c.S2);
                // From -1, only a change of exactly 1 leaves that state. The new value is ((flags
                // >> 13) ^ 1) & 1, meaning 0 when record flag 0x2000 is set and 1 otherwise. Any
                // other change keeps -1.
                if (c.V1 != c.A3)
                {
                    c.V0 = c.V1 & 32768u;
                }
                else
                {
                    c.V0 = c.V1 & 32768u;
                    c.V0 = 1u;
                    if (c.A1 != c.V0)
                    {
                        goto L_8006ED0C;
                    }
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 >> 13;
                    c.V0 = c.V0 ^ 1u;
                    c.V0 = c.V0 & 1u;
                    goto L_8006ECAC;
                }
                // Any other negative value just loses its sign bit (value & 0x7FFF).
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 & 32767u;
                }
                else
                {
                    c.V0 = c.A0 & 32767u;
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 & 4u;
                    // Records without flag 4 add the change directly, in raw units. Records with
                    // flag 4 are adjusted on a percentage scale below.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 1;
                    }
                    else
                    {
                        // value*25 >> 10 maps 4096 to 100 and 2048 to 50, and the change is added
                        // to that percentage.
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)((int)c.V0 >> 10);
                        c.V1 = c.V0 + c.A1;
                        // A percentage of 101 or more saturates at 4096. One below 0 stores -1 in
                        // the slot and skips the write of a level.
                        c.V0 = (uint)((int)c.V1 < 101 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 4096u;
                            goto L_8006ECAC;
                        }
                        c.V0 = 4096u;
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = c.V1 << 2;
                        }
                        else
                        {
                            c.V0 = c.V1 << 2;
                            a.WriteU16(c.S2, (ushort)c.A3);
                            goto L_8006ED0C;
                        }
                        // Converts back to the stored scale as (pct*655 + 654) >> 4, built from
                        // shifts. For example, 50 gives (32750 + 654) >> 4 = 2087.
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 + 654u;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        goto L_8006ECAC;
                    }
                    // The sum is written first and then clamped to the record's u16 at +10. For
                    // example, with maximum 20, 10 - 3 = 7 stays, while 19 + 5 = 24 is replaced by
                    // 20.
                    c.V0 = c.A0 + c.A2;
                    a.WriteU16(c.S2, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)(short)a.ReadU16(c.S3 + 10u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    c.V0 = a.ReadU16(c.S3 + 10u);
                    if (c.V1 == 0u)
                    {
                        goto L_8006ED0C;
                    }
                }
                L_8006ECAC:
                a.WriteU16(c.S2, (ushort)c.V0);
                L_8006ED0C:
                c.V0 = (uint)(short)a.ReadU16(c.S2);
                if (c.V0 == 0u)
                {
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 & 8192u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294967295u;
                    }
                    else
                    {
                        c.V0 = 4294967295u;
                        a.WriteU16(c.S2, (ushort)c.V0);
                    }
                }
                // Clears the pending change so it is applied only once.
                a.WriteU16(c.GP + 1812u, 0);
            }
            // SP+16 holds a write cursor that starts at the buffer whose address is at offset 24
            // of the object at GP+1552.
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 4294967295u;
            c.V1 = (uint)(short)a.ReadU16(c.S2);
            c.A1 = a.ReadU16(c.S2);
            // -1 copies the fixed string at base-10220, and any other negative copies the one at
            // base-10212. Non-negative values are formatted as numbers instead.
            if (c.V1 != c.V0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.V0 = 2148466688u;
                c.S0 = c.V0 -10220u;
                goto L_8006ED50;
            }
            c.V0 = c.V1 & 32768u;
            if (c.V0 == 0u)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.S0 = c.V0 -10212u;
                goto L_8006ED50;
            }
            c.V0 = a.ReadU32(c.S3);
            c.V0 = c.V0 & 4u;
            // Flag-4 records print value*25 >> 10, the percentage, through func_8005C5D8 with the
            // cursor's address and 5. The code then appends byte 37 at the cursor and advances it
            // by one.
            if (c.V0 == 0u)
            {
                c.A0 = c.SP + 16u;
            }
            else
            {
                c.A0 = c.SP + 16u;
                c.A1 = c.V1 << 1;
                c.A1 = c.A1 + c.V1;
                c.A1 = c.A1 << 3;
                c.A1 = c.A1 + c.V1;
                c.A1 = (uint)((int)c.A1 >> 10);
                c.A2 = 5u;
                c.RA = 2147937312u;
                func_8005C5D8(c, m);
                c.V0 = a.ReadU32(c.SP + 16u);
                c.V1 = 37u;
                a.WriteU8(c.V0, (byte)c.V1);
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.SP + 16u, c.V0);
                goto L_8006ED34;
            }
            // Other records keep only the low 13 bits, which are written back to the slot before
            // being printed the same way.
            c.A1 = c.A1 & 8191u;
            a.WriteU16(c.S2, (ushort)c.A1);
            c.A2 = 5u;
            c.RA = 2147937352u;
            func_8005C5D8(c, m);
            L_8006ED34:
            c.V0 = a.ReadU32(c.SP + 16u);
            a.WriteU8(c.V0, 0);
            // Copies a fixed string byte by byte, up to and including its zero terminator. The
            // stored cursor advances past each non-zero byte.
            L_8006ED50:
            if (c.S0 != 0u)
            {
                c.V0 = a.ReadU32(c.SP + 16u);
                c.V1 = a.ReadU8(c.S0);
                c.S0 = c.S0 + 1u;
                a.WriteU8(c.V0, (byte)c.V1);
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.V1 = c.V1 & 255u;
                if (c.V1 == 0u)
                {
                    c.V0 = c.SP + 16u;
                }
                else
                {
                    c.V0 = c.SP + 16u;
                    c.A0 = c.V0;
                    while(true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = a.ReadU8(c.S0);
                        c.S0 = c.S0 + 1u;
                        a.WriteU8(c.V0, (byte)c.V1);
                        c.V0 = c.V0 + 1u;
                        c.V1 = c.V1 & 255u;
                        if (c.V1 == 0u)
                        {
                            break;
                        }
                        a.WriteU32(c.A0, c.V0);
                    }
                    a.WriteU32(c.A0, c.V0);
                }
            }
            // Publishes the buffer start at GP+1572, whichever path produced the text.
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            a.WriteU32(c.GP + 1572u, c.V0);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Steps the u16 at offset 280 of the object at GP+1384 down by 5, wrapping 0 to 5000. For
        /// example, 5 becomes 0 and 0 becomes 5000.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006ECD0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1384u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 280u);
            c.V1 = a.ReadU16(c.A0 + 280u);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 -5u;
            }
            else
            {
                c.V0 = c.V1 -5u;
                c.V0 = 5000u;
            }
            a.WriteU16(c.A0 + 280u, (ushort)c.V0);
        }
        /// <summary>
        /// Steps the same field up by 5 modulo 5000. The shift-add chain rebuilds q*5000 (((5q*8 -
        /// q)*16 + q)*8) from the multiply-high quotient q, so subtracting it leaves the remainder.
        /// For example, 4995 becomes 0 and 4990 becomes 4995.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006ECF4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1384u);
            c.V1 = 1759182848u;
            c.V0 = a.ReadU16(c.A1 + 280u);
            c.V1 = c.V1 |35757u;
            c.V0 = c.V0 +5u;
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            long b = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A2 = c.HI;
            c.V1 = (uint)((int)c.A2 >> 11);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.A0 = c.A0 - c.V0;
            a.WriteU16(c.A1 + 280u, (ushort)c.A0);
        }
        /// <summary>
        /// Copies the field at offset 280, sign-extended to 32 bits, into the word at GP+1564.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006ED4C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 280u);
            a.WriteU32(c.GP + 1564u, c.V0);
        }
        /// <summary>
        /// Sets the index at offset 220 of the object at GP+1136 to 31, one past the 0..30 range
        /// the stepping routines produce. func_8006EE44 treats 31 as a special case.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006ED68(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 1136u);
            c.V0 = 31u;
            a.WriteU32(c.V1 + 220u, c.V0);
        }
        /// <summary>
        /// Moves that index down at least once, wrapping 0 to 30, and keeps moving while the
        /// current slot is flagged. Each slot's word in a table at a fixed base (index*4) points at
        /// a word whose bit 0x08000000 marks it to be skipped.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006ED78(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1136u);
            c.V0 = 2148335616u;
            c.A2 = c.V0 +19568u;
            c.A1 = 134217728u;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32(c.A0 + 220u);
                if (c.V1 == 0u)
                {
                    c.V0 = 30u;
                }
                else
                {
                    c.V0 = 30u;
                    c.V0 = c.V1 -1u;
                }
                a.WriteU32(c.A0 + 220u, c.V0);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = a.ReadU32(c.V0);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 & c.A1;
            }
            while (c.V0 != 0u);
        }
        /// <summary>
        /// Moves the index up modulo 31 with the same skip test. (q&lt;&lt;5) - q rebuilds q*31
        /// from the multiply-high quotient. For example, 30 + 1 wraps to 0, and 31 from
        /// func_8006ED68 becomes 32 mod 31 = 1.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006EDCC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1136u);
            c.A2 = 138543104u;
            c.A2 = c.A2 |4229u;
            c.V0 = 2148335616u;
            c.T0 = c.V0 +19568u;
            c.A3 = 134217728u;
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.A1 + 220u);
                c.A0 = c.A0 +1u;
                long b = (long)c.A0 * (long)c.A2;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = c.HI;
                c.V0 = c.A0 - c.V1;
                c.V0 = c.V0 >> 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 >> 4;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.A0 = c.A0 - c.V0;
                a.WriteU32(c.A1 + 220u, c.A0);
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.T0;
                c.V0 = a.ReadU32(c.A0);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 & c.A3;
            }
            while (c.V0 != 0u);
        }
        /// <summary>
        /// Builds the text for that index. With 31, GP+1572 points at a fixed string. Otherwise the
        /// shared buffer is published at GP+1572, the index is formatted there by func_8005C5D8
        /// with 2, and the result is NUL-terminated at the cursor left in SP+16.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006EE44(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.GP + 1136u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.V1 = a.ReadU32(c.A1 + 220u);
            c.V0 = 31u;
            if (c.V1 != c.V0)
            {
                c.A0 = c.SP + 16u;
            }
            else
            {
                c.A0 = c.SP + 16u;
                c.V0 = 2148466688u;
                c.V0 = c.V0 -10204u;
                a.WriteU32(c.GP + 1572u, c.V0);
                goto L_8006EEB0;
            }
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            a.WriteU32(c.SP + 16u, c.V0);
            c.A1 = a.ReadU32(c.A1 + 220u);
            a.WriteU32(c.GP + 1572u, c.V0);
            c.A2 = 2u;
            c.RA = 2147937944u;
            func_8005C5D8(c, m);
            c.V0 = a.ReadU32(c.SP + 16u);
            a.WriteU8(c.V0, 0);
            L_8006EEB0:
            c.RA = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Toggles bit 128 of the flag word at a fixed address +44 and keeps the u16 at offset 88
        /// of the sub-object (offset 1328 of the object at GP+1384) in step. Setting the bit stores
        /// -1 there; clearing it turns a -1 into 0 and leaves other values alone. func_80066E28
        /// then runs with 57, three zeros and a zero stack argument.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006EEB4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = 2148466688u;
            c.A1 = c.V0 -4580u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A0 = a.ReadU32(c.A1 + 44u);
            c.V0 = c.A0 &128u;
            if (c.V0 == 0u)
            {
                c.V0 = 4294967167u;
            }
            else
            {
                c.V0 = 4294967167u;
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = c.A0 & c.V0;
                a.WriteU32(c.A1 + 44u, c.V0);
                c.A0 = a.ReadU32(c.V1 + 1328u);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 88u);
                c.V0 = 4294967295u;
                if (c.V1 != c.V0)
                {
                    goto L_8006EF20;
                }
                a.WriteU16(c.A0 + 88u, 0);
                goto L_8006EF20;
            }
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = c.A0 |128u;
            a.WriteU32(c.A1 + 44u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 1328u);
            c.V0 = 4294967295u;
            a.WriteU16(c.V1 + 88u, (ushort)c.V0);
            L_8006EF20:
            c.A0 = 57u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147938100u;
            func_80066E28(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Advances A0 by 24, the same offset func_8006E8A4 adds to its argument. func_80062204
        /// receives the byte at base-4536, the address of that shared flag word, shifted right by
        /// 7.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006EF44(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU8(c.V0 -4536u);
            c.A0 = c.A0 +24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.A1 >> 7;
            c.RA = 2147938144u;
            func_80062204(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Initialises the object at GP+1384: words +4 and +8 get 2700 and +0 gets 300. It also
        /// sets bit 1 of +24 and bit 128 of the shared flag word, and stores -1 in the sub-object's
        /// u16 at 88, matching the state func_8006EEB4 pairs with that bit.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006EF70(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 1384u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V1 = 2700u;
            a.WriteU32(c.A0 + 4u, c.V1);
            a.WriteU32(c.A0 + 8u, c.V1);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.A0 + 24u);
            c.V1 = c.V1 -4580u;
            c.V0 = c.V0 |1u;
            a.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 |128u;
            a.WriteU32(c.V1 + 44u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 1328u);
            c.V0 = 4294967295u;
            a.WriteU16(c.V1 + 88u, (ushort)c.V0);
            c.V0 = 300u;
            a.WriteU32(c.A0 + 0u, c.V0);
            c.RA = 2147938260u;
            // The result of func_800A43B8 is reduced modulo 15, where (q<<4) - q rebuilds q*15;
            // for example, 37 gives 37 - 30 = 7. The remainder is stored through the pointer at
            // sub-object offset 144 and passed to func_8006AF00.
            func_800A43B8(c, m);
            c.V1 = 2290614272u;
            c.V1 = c.V1 |34953u;
            long b = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 3);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0;
            a.WriteU32(c.S0, c.A0);
            c.RA = 2147938316u;
            func_8006AF00(c, m);
            c.A2 = 0u;
            c.V0 = 2148401152u;
            c.A0 = c.V0 -24760u;
            // Fills all 43 slots at object+128, stepping records by 20 bytes and slots by 4.
            // Records with flag 4 start at 4096 and others at their u16 at +10, the same maxima
            // that func_8006E8A4 toggles and clamps against.
            c.A1 = a.ReadU32(c.GP + 1384u);
            while(true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = c.V0 &4u;
                if (c.V0 != 0u)
                {
                    c.V1 = 4096u;
                }
                else
                {
                    c.V1 = 4096u;
                    c.V1 = a.ReadU16(c.A0 + 10u);
                }
                a.WriteU16(c.A1 + 128u, (ushort)c.V1);
                c.A0 = c.A0 +20u;
                c.A2 = c.A2 +1u;
                c.V0 = (uint)((int)c.A2 < 43 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A1 = c.A1 +4u;
            }
            c.A1 = c.A1 +4u;
            // Afterwards func_8006AF00 runs with 22, a constant word is stored at object+48, and
            // func_80066E28 runs with the same arguments func_8006EEB4 uses.
            c.A0 = 22u;
            c.RA = 2147938392u;
            func_8006AF00(c, m);
            c.V1 = 4290707456u;
            c.V1 = c.V1 |65535u;
            c.A0 = 57u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.A3 = c.A1;
            a.WriteU32(c.V0 + 48u, c.V1);
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147938432u;
            func_80066E28(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Flips bit 32 of the shared flag word, then calls func_8006DC40.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006F090(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 2148466688u;
            c.V1 = c.V1 -4580u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 ^32u;
            a.WriteU32(c.V1 + 44u, c.V0);
            c.RA = 2147938484u;
            func_8006DC40(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Uses the counter at GP+1824 to pick an 8-byte entry from a table at a fixed base. The
        /// entry's second word is copied to offset 4 of a fixed record, and 8 is stored at offset
        /// 8.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006F0C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 2148466688u;
            c.A0 = c.A0 -4508u;
            c.V1 = 2148401152u;
            c.V0 = a.ReadU32(c.GP + 1824u);
            c.V1 = c.V1 -12084u;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = 8u;
            a.WriteU32(c.A0 + 8u, c.V0);
            a.WriteU32(c.A0 + 4u, c.V1);
        }
        /// <summary>
        /// Decrements the counter at GP+1824, wrapping 0 to 14, so it stays in 0..14 when it starts
        /// there.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006F0F4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 1824u);
            if (c.V1 == 0u)
            {
                c.V0 = 14u;
            }
            else
            {
                c.V0 = 14u;
                c.V0 = c.V1 -1u;
            }
            a.WriteU32(c.GP + 1824u, c.V0);
        }
    }
}
