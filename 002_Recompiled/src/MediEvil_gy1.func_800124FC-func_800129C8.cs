/*
 * Routines that keep a CPU's registers in CpuContext and its memory in PSMemory, and that work on
 * a record whose address is the word at 0x1F800000+164 and on the linked record whose address is
 * at its +140. func_800124FC sets the record's halfword at +98 from the selector byte at +92,
 * adjusts fields by that selector, and always ends by zeroing the linked record's word at +24. The
 * other routines test that halfword's sign, then call func_80048758 or func_80048DB8 and pass a
 * code with A1 = 1 to func_80046D74. func_800129C8 reads the +24 word to choose its final call.
 * Two entries, func_80012600_gy1 and func_800128D0_gy1, begin partway into other routines and rely
 * on the registers and stack frame those routines set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_gy1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124FC(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            // Opens a 32-byte frame: S0 and RA are saved at SP+24 and SP+28, and SP+16 is scratch
            // space whose address goes to func_8003B088 in A2; its halfword at SP+18 is read back
            // after that call.
            c.SP += unchecked((uint)(-32));
            a.WriteU32(c.SP + 24U, c.S0);
            c.S0 = 528482304U; // 0x1F800000
            c.V1 = a.ReadU32(c.S0 + 164U);
            a.WriteU32(c.SP + 28U, c.RA);
            // The signed byte at record+92 picks the value stored at +98: 8 gives 5, 14 gives
            // 4500, and any other value gives the remainder of func_800A43B8's V0 by 150.
            c.A0 = (uint)((sbyte)a.ReadU8(c.V1 + 92U)); // lb $a0, 0x5c($v1)
            c.V0 = 8U;
            if (c.A0 != c.V0)
            {
                c.V0 = 14U;
            }
            else
            {
                c.V0 = 14U;
                c.V0 = 5U;
                goto L_800AB138;
            }
            if (c.A0 == c.V0)
            {
                c.V0 = 4500U;
            }
            else
            {
                c.V0 = 4500U;
                c.RA = 0x80012538U; // 2147558712
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640U; // 0x1B4E0000
                c.V1 = c.V1 | 33205U;
                // Signed remainder by 150: the high word of the product, shifted right 4 and
                // corrected by the sign bit in V1, is the truncated quotient q, and the lines
                // below build q*150 as (q*5)*15*2 and subtract it. Example: V0 = 1000 gives q = 6,
                // 900, stored value 100.
                c.LO = (uint)((long)((int)c.V0) * (long)((int)c.V1));
                c.HI = (uint)(((long)((int)c.V0) * (long)((int)c.V1)) >> 32);
                c.V1 = ((uint)(((int)(c.V0)) >> 31));
                c.T0 = c.HI;
                c.A0 = (uint)(((int)(c.T0)) >> 4);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 2;
                c.V1 += c.A0;
                c.A0 = c.V1 << 4;
                c.A0 -= c.V1;
                c.A0 <<= 1;
                // V1 is reloaded after the call because the store at the label uses it as the
                // record address; the 8 and 14 paths still hold that address from the first read.
                c.V1 = a.ReadU32(c.S0 + 164U);
                c.V0 -= c.A0;
            }
            L_800AB138:
            a.WriteU16(c.V1 + 98U, (ushort)(c.V0)); // sh $v0, 0x62($v1)
            c.S0 = 528482304U; // 0x1F800000
            c.A1 = a.ReadU32(c.S0 + 164U);
            // The selector byte at +92 is read again: 7 copies data into the linked record, 11
            // rescales halfwords, and any other value only reaches the shared tail.
            c.V1 = (uint)((sbyte)a.ReadU8(c.A1 + 92U)); // lb $v1, 0x5c($a1)
            c.V0 = 7U;
            if (c.V1 == c.V0)
            {
                c.V0 = 11U;
            }
            else
            {
                c.V0 = 11U;
                if (c.V1 == c.V0)
                {
                    c.V0 = 528482304U;
                    goto L_800AB368;
                }
                c.V0 = 528482304U;
                goto L_800AB3A4;
            }
            c.V0 = 2148466688U; // 0x800F0000
            // A0 is the word at 0x800F0000-9412. The three words at +36, +40 and +44 of the object
            // that its +1328 field points to are copied into the linked record at +8, +12 and +16.
            c.A0 = a.ReadU32(c.V0 - 9412U);
            c.V0 = a.ReadU32(c.A0 + 1328U);
            c.V1 = a.ReadU32(c.A1 + 140U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            a.WriteU32(c.V1 + 8U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328U);
            c.V1 = a.ReadU32(c.A1 + 140U);
            c.V0 = a.ReadU32(c.V0 + 40U);
            c.A2 = c.SP + 16U;
            a.WriteU32(c.V1 + 12U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328U);
            c.V1 = a.ReadU32(c.A1 + 140U);
            c.V0 = a.ReadU32(c.V0 + 44U);
            c.A3 = 0U;
            a.WriteU32(c.V1 + 16U, c.V0);
            c.A0 = a.ReadU32(c.A1 + 140U);
            c.A1 = c.A1 + 36U;
            c.A0 = c.A0 + 8U;
            c.RA = 0x800125F8U; // 2147558904
            // Arguments are A0 = linked record + 8 (the three words just copied), A1 = record +
            // 36, A2 = the stack scratch at SP+16, and A3 = 0. The halfword left at SP+18 is then
            // stored at the linked record's +78.
            MediEvil_game.func_8003B088(c, m);
            c.V0 = a.ReadU32(c.S0 + 164U);
            c.V1 = a.ReadU32(c.V0 + 140U);
            c.V0 = a.ReadU16(c.SP + 18U);
            a.WriteU16(c.V1 + 78U, (ushort)(c.V0)); // sh $v0, 0x4e($v1)
            goto L_800AB39C;
            // Shifting left 16 and then arithmetically right 24 sign-extends each halfword at +18,
            // +24 and +30 and divides it by 256, rounding down. For example, 0x0300 becomes 3, and
            // 0xFF00 becomes -1, stored as 0xFFFF.
            L_800AB368:
            c.V0 = a.ReadU16(c.A1 + 18U);
            c.V1 = a.ReadU16(c.A1 + 24U);
            c.V0 <<= 16;
            c.V0 = (uint)(((int)(c.V0)) >> 24);
            c.V1 <<= 16;
            a.WriteU16(c.A1 + 18U, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 30U);
            c.V1 = (uint)(((int)(c.V1)) >> 24);
            a.WriteU16(c.A1 + 24U, (ushort)(c.V1));
            c.V1 = a.ReadU32(c.A1 + 12U);
            c.V0 <<= 16;
            c.V0 = (uint)(((int)(c.V0)) >> 24);
            a.WriteU16(c.A1 + 30U, (ushort)(c.V0));
            // The byte at +6 of the object addressed by record+12 chooses the factor for the
            // halfwords at +16, +22 and +28: zero triples them (v + 2v) and non-zero doubles them,
            // with results cut to 16 bits.
            c.V0 = a.ReadU8(c.V1 + 6U);
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU16(c.A1 + 16U);
                c.V1 = a.ReadU16(c.A1 + 22U);
                c.A0 = c.V0 << 1;
                c.V0 += c.A0;
                c.A0 = c.V1 << 1;
                a.WriteU16(c.A1 + 16U, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.A1 + 28U);
                c.V1 += c.A0;
                a.WriteU16(c.A1 + 22U, (ushort)(c.V1));
                c.V1 = c.V0 << 1;
                c.V0 += c.V1;
                a.WriteU16(c.A1 + 28U, (ushort)(c.V0));
            }
            else
            {
                c.V0 = a.ReadU16(c.A1 + 16U);
                c.V1 = a.ReadU16(c.A1 + 28U);
                c.V0 <<= 1;
                a.WriteU16(c.A1 + 16U, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.A1 + 22U);
                c.V1 <<= 1;
                a.WriteU16(c.A1 + 28U, (ushort)(c.V1));
                c.V0 <<= 1;
                a.WriteU16(c.A1 + 22U, (ushort)(c.V0));
            }
            c.V0 = 2148466688U; // 0x800F0000
            c.V0 = a.ReadU32(c.V0 - 9412U);
            c.A0 = a.ReadU32(c.V0 + 1328U);
            c.RA = 0x800126C4U; // 2147559108
            // A0 is the +1328 field of the global at 0x800F0000-9412, and A1 still holds the
            // record address read above. func_8004C4EC then gets the record in A0 and 1 in A1.
            MediEvil_game.func_8004BB74(c, m);
            c.V0 = 528482304U; // 0x1F800000
            c.A0 = a.ReadU32(c.V0 + 164U);
            c.A1 = 1U;
            c.RA = 0x800126D4U; // 2147559124
            MediEvil_game.func_8004C4EC(c, m);
            // Shared tail for all three selector paths: it reloads the record and zeroes the word
            // at +24 of its linked record, which func_800129C8 tests to choose between
            // func_8004A184 and func_8004A2E0.
            L_800AB39C:
            c.V0 = 528482304U; // 0x1F800000
            L_800AB3A4:
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = a.ReadU32(c.V0 + 140U);
            a.WriteU32(c.V0 + 24U, 0U);
            c.RA = a.ReadU32(c.SP + 28U);
            c.S0 = a.ReadU32(c.SP + 24U);
            c.SP += 32;
        }

        /// <summary>
        /// Entry that begins inside the 7 path of func_800124FC. V0 must already hold the record
        /// address and SP must point at a frame laid out like that routine's, since it reads the
        /// halfword at SP+18 and restores RA and S0 from SP+28 and SP+24 before popping 32 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_gy1(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            c.V1 = a.ReadU32(c.V0 + 140U);
            c.V0 = a.ReadU16(c.SP + 18U);
            a.WriteU16(c.V1 + 78U, (ushort)(c.V0)); // sh $v0, 0x4e($v1)
            c.V0 = 528482304U; // 0x1F800000
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = a.ReadU32(c.V0 + 140U);
            a.WriteU32(c.V0 + 24U, 0U);
            c.RA = a.ReadU32(c.SP + 28U);
            c.S0 = a.ReadU32(c.SP + 24U);
            c.SP += 32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800126FC(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            c.SP += unchecked((uint)(-24));
            a.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U; // 0x1F800000
            c.A3 = a.ReadU32(c.S0 + 164U);
            a.WriteU32(c.SP + 20U, c.RA);
            // A negative signed halfword at +98 sends code 2 to func_80046D74. Zero or positive
            // instead calls func_80048758 with A0 = 0, A1 = linked record + 40, A2 = record + 16
            // and A3 = record + 36.
            c.V0 = (uint)((short)a.ReadU16(c.A3 + 98U)); // lh $v0, 0x62($a3)
            if ((int)c.V0 >= 0)
            {
                c.A0 = 0U;
                goto L_800AB4F0;
            }
            c.A0 = 0U;
            c.A0 = 2U;
            // Codes 2, 7 and 14 pass through here, polling interrupts before func_80046D74 is
            // called with A1 = 1; code 3 jumps straight to that call.
            L_800AB4C4:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1U;
            goto L_800AB58C;
            L_800AB4F0:
            c.A1 = a.ReadU32(c.A3 + 140U);
            c.A2 = c.A3 + 16U;
            c.A3 = c.A3 + 36U;
            c.A1 = c.A1 + 40U;
            c.RA = 0x80012740U; // 2147559232
            MediEvil_game.func_80048758(c, m);
            // A zero result from func_80048758 ends the routine with V0 = 0 and no call to
            // func_80046D74.
            if (c.V0 == 0U)
            {
                c.V0 = 2148466688U; // 0x800F0000
                goto L_800AB5E4;
            }
            c.V0 = 2148466688U; // 0x800F0000
            c.A2 = a.ReadU32(c.S0 + 164U);
            c.A1 = a.ReadU32(c.A2 + 140U);
            c.V0 = a.ReadU32(c.V0 - 9412U);
            c.V1 = a.ReadU32(c.A1 + 72U);
            c.V0 = a.ReadU32(c.V0 + 1328U);
            // Compares the +1328 field of the global at 0x800F0000-9412 with the first word of the
            // object at linked record+72. On a match, that word is stored at the linked record's
            // +0, and the object's word at +4 sets the code: above 90000 (0x10000 | 24464) gives
            // 14, otherwise 7.
            c.A0 = a.ReadU32(c.V1);
            if (c.V0 != c.A0)
            {
                c.V0 = 65536U; // 0x10000
            }
            else
            {
                c.V0 = 65536U; // 0x10000
                c.V1 = a.ReadU32(c.V1 + 4U);
                c.V0 = c.V0 | 24464U;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    a.WriteU32(c.A1, c.A0);
                    c.A0 = 14U;
                    goto L_800AB4C4;
                }
                a.WriteU32(c.A1, c.A0);
                c.A0 = 7U;
                goto L_800AB4C4;
            }
            // If the pointers differ and the linked record's +0 already equals the object's first
            // word, nothing is called. Otherwise that word goes into +4, the words at +36, +40 and
            // +44 of the object it points to are copied to +8, +12 and +16, and code 3 is sent.
            c.V0 = a.ReadU32(c.A1);
            if (c.V0 == c.A0)
            {
                c.V0 = 0U;
                goto L_800AB5E8;
            }
            c.V0 = 0U;
            a.WriteU32(c.A1 + 4U, c.A0);
            c.V1 = a.ReadU32(c.A2 + 140U);
            c.V0 = a.ReadU32(c.V1 + 4U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            a.WriteU32(c.V1 + 8U, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140U);
            c.V0 = a.ReadU32(c.V1 + 4U);
            c.V0 = a.ReadU32(c.V0 + 40U);
            a.WriteU32(c.V1 + 12U, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140U);
            c.V0 = a.ReadU32(c.V1 + 4U);
            c.A0 = 3U;
            c.V0 = a.ReadU32(c.V0 + 44U);
            c.A1 = 1U;
            a.WriteU32(c.V1 + 16U, c.V0);
            L_800AB58C:
            c.RA = 0x8001280CU; // 2147559436
            MediEvil_game.func_80046D74(c, m);
            // Every path of this routine returns 0 in V0.
            L_800AB5E4:
            c.V0 = 0U;
            L_800AB5E8:
            c.RA = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP += 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012820(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            c.SP += unchecked((uint)(-24));
            a.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U; // 0x1F800000
            c.A3 = a.ReadU32(c.S0 + 164U);
            // Calls func_80048DB8 with A0 = 4 and the same address arguments that func_800126FC
            // passes to func_80048758.
            c.A0 = 4U;
            a.WriteU32(c.SP + 20U, c.RA);
            c.A2 = c.A3 + 16U;
            c.A1 = a.ReadU32(c.A3 + 140U);
            c.A3 = c.A3 + 36U;
            c.A1 = c.A1 + 40U;
            c.RA = 0x8001284CU; // 2147559500
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0U)
            {
                c.V0 = a.ReadU32(c.S0 + 164U);
                c.A2 = a.ReadU32(c.V0 + 140U);
                c.A1 = a.ReadU32(c.A2 + 72U);
                c.V0 = 65536U; // 0x10000
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.V0 = c.V0 | 24463U;
                // Because 89999 < value, this test means the object's word at +4 is at least
                // 90000. Then, as when func_80048DB8 returns 0, control falls to func_8003FC08,
                // whose V0 is left as the result.
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A0 = 7U;
                }
                else
                {
                    // At or below 89999, the object's first word is stored at the linked record's
                    // +0, func_80046D74 gets code 7 with A1 = 1, and the routine returns 0.
                    c.A0 = 7U;
                    c.V0 = a.ReadU32(c.A1);
                    c.A1 = 1U;
                    a.WriteU32(c.A2, c.V0);
                    c.RA = 0x80012890U; // 2147559568
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0U;
                    goto L_800AB6AC;
                }
            }
            c.RA = 0x800128A0U; // 2147559584
            MediEvil_game.func_8003FC08(c, m);
            L_800AB6AC:
            c.RA = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP += 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128B0(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            // Same flow as func_80012820, except that the fallback call is func_8003FFCC.
            c.SP += unchecked((uint)(-24));
            a.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U; // 0x1F800000
            c.A3 = a.ReadU32(c.S0 + 164U);
            c.A0 = 4U;
            a.WriteU32(c.SP + 20U, c.RA);
            c.A2 = c.A3 + 16U;
            c.A1 = a.ReadU32(c.A3 + 140U);
            c.A3 = c.A3 + 36U;
            c.A1 = c.A1 + 40U;
            c.RA = 0x800128DCU; // 2147559644
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0U)
            {
                c.V0 = a.ReadU32(c.S0 + 164U);
                c.A2 = a.ReadU32(c.V0 + 140U);
                c.A1 = a.ReadU32(c.A2 + 72U);
                c.V0 = 65536U; // 0x10000
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.V0 = c.V0 | 24463U;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A0 = 7U;
                }
                else
                {
                    c.A0 = 7U;
                    c.V0 = a.ReadU32(c.A1);
                    c.A1 = 1U;
                    a.WriteU32(c.A2, c.V0);
                    c.RA = 0x80012920U; // 2147559712
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0U;
                    goto L_800AB7A8;
                }
            }
            c.RA = 0x80012930U; // 2147559728
            MediEvil_game.func_8003FFCC(c, m);
            L_800AB7A8:
            c.RA = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP += 24;
        }

        /// <summary>
        /// Entry that begins inside func_800128B0 after its first eight steps. The caller must
        /// already have opened the 24-byte frame with S0 and RA at SP+16 and SP+20, set S0 to
        /// 0x1F800000, A0 to 4 and A2 to record + 16, and left the record in A3 and the linked
        /// record in A1, because only the +36 and +40 are added here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_gy1(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            c.A3 = c.A3 + 36U;
            c.A1 = c.A1 + 40U;
            c.RA = 0x800128DCU; // 2147559644
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0U)
            {
                c.V0 = a.ReadU32(c.S0 + 164U);
                c.A2 = a.ReadU32(c.V0 + 140U);
                c.A1 = a.ReadU32(c.A2 + 72U);
                c.V0 = 65536U; // 0x10000
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.V0 = c.V0 | 24463U;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A0 = 7U;
                }
                else
                {
                    c.A0 = 7U;
                    c.V0 = a.ReadU32(c.A1);
                    c.A1 = 1U;
                    a.WriteU32(c.A2, c.V0);
                    c.RA = 0x80012920U; // 2147559712
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0U;
                    goto L_800AB7A8;
                }
            }
            c.RA = 0x80012930U; // 2147559728
            MediEvil_game.func_8003FFCC(c, m);
            L_800AB7A8:
            c.RA = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP += 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012940(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            c.V0 = 528482304U; // 0x1F800000
            c.V1 = a.ReadU32(c.V0 + 164U);
            c.SP += unchecked((uint)(-32));
            a.WriteU32(c.SP + 24U, c.RA);
            a.WriteU32(c.SP + 20U, c.S1);
            a.WriteU32(c.SP + 16U, c.S0);
            // A negative halfword at +98 sends code 2 with A1 = 1 to func_80046D74 and returns 0.
            // Otherwise flag bits are ORed into the word that record+128 points to.
            c.V0 = (uint)((short)a.ReadU16(c.V1 + 98U)); // lh $v0, 0x62($v1)
            if ((int)c.V0 >= 0)
            {
                c.A0 = 2U;
            }
            else
            {
                c.A0 = 2U;
                c.A1 = 1U;
                c.RA = 0x80012970U; // 2147559792
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0U;
                goto L_800AB930;
            }
            c.S1 = a.ReadU32(c.V1 + 128U);
            c.S0 = a.ReadU32(c.S1);
            c.RA = 0x8001298CU; // 2147559820
            MediEvil_game.func_800A43B8(c, m);
            // V1 is V0 rounded toward zero to an even number and is compared with V0 - 1, so the
            // test holds only for a positive odd result. For example, 5 gives 4 == 4 and ORs 1089,
            // while 6 gives 6 vs 5 and -3 gives -2 vs -4, both ORing 1153. The two masks differ
            // only in 0x80 versus 0x40.
            c.V1 = c.V0 >> 31;
            c.V1 = c.V0 + c.V1;
            c.V1 = (uint)(((int)(c.V1)) >> 1);
            c.V1 <<= 1;
            c.V0 -= 1U;
            if (c.V1 != c.V0)
            {
                c.V0 = c.S0 | 1153U;
            }
            else
            {
                c.V0 = c.S0 | 1153U;
                c.V0 = c.S0 | 1089U;
            }
            a.WriteU32(c.S1, c.V0);
            c.V0 = 0U;
            L_800AB930:
            c.RA = a.ReadU32(c.SP + 24U);
            c.S1 = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP += 32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800129C8(CpuContext c, IMemory m)
        {
            PSMemory a = ((PSMemory)m);
            // Opens a 40-byte frame saving S0, S1, S2 and RA. S0 then keeps the address from
            // record+144, used as a 16-bit counter, and S1 keeps the word at record+8, whose +104,
            // +108 and +112 fields feed the calls at the end.
            c.SP += unchecked((uint)(-40));
            a.WriteU32(c.SP + 32U, c.S2);
            c.S2 = 528482304U; // 0x1F800000
            c.A3 = a.ReadU32(c.S2 + 164U);
            a.WriteU32(c.SP + 36U, c.RA);
            a.WriteU32(c.SP + 28U, c.S1);
            a.WriteU32(c.SP + 24U, c.S0);
            c.S0 = a.ReadU32(c.A3 + 144U);
            c.V0 = (uint)((short)a.ReadU16(c.A3 + 98U)); // lh $v0, 0x62($a3)
            c.S1 = a.ReadU32(c.A3 + 8U);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 4U;
            }
            else
            {
                c.A0 = 4U;
                c.A0 = 2U;
                c.A1 = 1U;
                c.RA = 0x80012A04U; // 2147559940
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0U;
                goto L_800ABC08;
            }
            // Same func_80048DB8 check as in func_80012820: a non-zero result with the object's +4
            // word at most 89999 stores its first word into the linked record, sends code 7 and
            // returns 0.
            c.A2 = c.A3 + 16U;
            c.A1 = a.ReadU32(c.A3 + 140U);
            c.A3 = c.A3 + 36U;
            c.A1 = c.A1 + 40U;
            c.RA = 0x80012A20U; // 2147559968
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0U)
            {
                c.V0 = a.ReadU32(c.S2 + 164U);
                c.A2 = a.ReadU32(c.V0 + 140U);
                c.A1 = a.ReadU32(c.A2 + 72U);
                c.V0 = 65536U; // 0x10000
                c.V1 = a.ReadU32(c.A1 + 4U);
                c.V0 = c.V0 | 24463U;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A0 = 7U;
                }
                else
                {
                    c.A0 = 7U;
                    c.V0 = a.ReadU32(c.A1);
                    c.A1 = 1U;
                    a.WriteU32(c.A2, c.V0);
                    c.RA = 0x80012A64U; // 2147560036
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0U;
                    goto L_800ABC08;
                }
            }
            // Decrements the counter. Bit 15 of the 16-bit result, tested after shifting it to bit
            // 31, detects a step below zero; for example, 0 becomes 0xFFFF.
            c.V0 = a.ReadU16(c.S0);
            c.V0 -= 1U;
            a.WriteU16(c.S0, (ushort)(c.V0));
            c.V0 <<= 16;
            if ((int)c.V0 >= 0)
            {
                c.S2 = 528482304U; // 0x1F800000
            }
            else
            {
                c.S2 = 528482304U; // 0x1F800000
                c.A3 = a.ReadU32(c.S2 + 164U);
                c.A0 = 17U;
                c.A2 = c.A3 + 16U;
                c.A1 = a.ReadU32(c.A3 + 140U);
                c.A3 = c.A3 + 36U;
                c.A1 = c.A1 + 40U;
                c.RA = 0x80012AA4U; // 2147560100
                // When the counter goes negative, func_80048758 is called with A0 = 17. A non-zero
                // result ORs 129 or 65 into the word at record+128 using the same odd test as
                // func_80012940, then returns 0 without touching the linked record's +24.
                MediEvil_game.func_80048758(c, m);
                if (c.V0 != 0U)
                {
                    c.V0 = a.ReadU32(c.S2 + 164U);
                    c.S1 = a.ReadU32(c.V0 + 128U);
                    c.S0 = a.ReadU32(c.S1);
                    c.RA = 0x80012AC8U; // 2147560136
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = c.V0 >> 31;
                    c.V1 = c.V0 + c.V1;
                    c.V1 = (uint)(((int)(c.V1)) >> 1);
                    c.V1 <<= 1;
                    c.V0 -= 1U;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.S0 | 129U;
                    }
                    else
                    {
                        c.V0 = c.S0 | 129U;
                        c.V0 = c.S0 | 65U;
                    }
                    a.WriteU32(c.S1, c.V0);
                    goto L_800ABC04;
                }
                c.RA = 0x80012AF8U; // 2147560184
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3714514944U; // 0xDD670000
                c.V1 = c.V1 | 51367U;
                // Otherwise the counter is reloaded with the signed remainder of func_800A43B8's
                // V0 by 37. The quotient q is the high product word plus V0, shifted right 5 and
                // sign-corrected, and 37*q is built as ((q*8+q)*4)+q. Example: V0 = 100 gives q =
                // 2, 74, counter 26.
                c.LO = (uint)((long)(unchecked((int)(c.V0))) * (long)(unchecked((int)(c.V1))));
                c.HI = (uint)(((long)(unchecked((int)(c.V0))) * (long)(unchecked((int)(c.V1)))) >> 32);
                c.V1 = unchecked((uint)(((int)(c.V0)) >> 31));
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = unchecked((uint)(((int)(c.A0)) >> 5));
                c.A0 -= c.V1;
                c.V1 = c.A0 << 3;
                c.V1 += c.A0;
                c.V1 <<= 2;
                c.V1 += c.A0;
                c.V0 -= c.V1;
                a.WriteU16(c.S0, (ushort)(c.V0));
            }
            // A non-zero word at linked record+24 picks func_8004A2E0 and zero picks
            // func_8004A184. Both get A0 = the linked record's first word + 36, A2 = S1's +108 and
            // A3 = linked record + 28, and the result is stored back at +24.
            c.S0 = 528482304U; // 0x1F800000
            c.V0 = a.ReadU32(c.S0 + 164U);
            c.A0 = a.ReadU32(c.V0 + 140U);
            c.V0 = a.ReadU32(c.A0 + 24U);
            if (c.V0 != 0)
            {
                c.A3 = c.A0 + 28U;
            }
            else
            {
                c.A3 = c.A0 + 28U;
                // A1 comes from S1+104 here, whereas the func_8004A2E0 call takes S1+112.
                c.A1 = a.ReadU32(c.S1 + 104U);
                c.A0 = a.ReadU32(c.A0);
                c.A2 = a.ReadU32(c.S1 + 108U);
                c.A0 = c.A0 + 36U;
                c.RA = 0x80012B68U; // 2147560296
                MediEvil_game.func_8004A184(c, m);
                c.A0 = a.ReadU32(c.S0 + 164U);
                c.V1 = a.ReadU32(c.A0 + 140U);
                if (c.V0 != 0U)
                {
                    a.WriteU32(c.V1 + 24U, c.V0);
                    goto L_800ABDE8;
                }
                a.WriteU32(c.V1 + 24U, c.V0);
                c.V1 = a.ReadU32(c.A0 + 116U);
                c.V0 = 1U;
                goto L_800ABE00;
            }
            c.A0 = a.ReadU32(c.A0);
            c.V0 = 1025U;
            // 1025 is placed at SP+16, the stack slot for a fifth argument under the MIPS calling
            // convention.
            a.WriteU32(c.SP + 16U, c.V0);
            c.A1 = a.ReadU32(c.S1 + 112U);
            c.A2 = a.ReadU32(c.S1 + 108U);
            c.A0 = c.A0 + 36U;
            c.RA = 0x80012BA4U; // 2147560356
            MediEvil_game.func_8004A2E0(c, m);
            c.A0 = a.ReadU32(c.S0 + 164U);
            c.V1 = a.ReadU32(c.A0 + 140U);
            if (c.V0 != 0U)
            {
                a.WriteU32(c.V1 + 24U, c.V0);
            }
            else
            {
                a.WriteU32(c.V1 + 24U, c.V0);
                c.V1 = a.ReadU32(c.A0 + 116U);
                c.V0 = 1U;
                goto L_800ABE00;
            }
            // A non-zero stored result writes 10 to the byte at +32 of the object addressed by
            // record+116; a zero result writes 1.
            L_800ABDE8:
            c.V1 = a.ReadU32(c.A0 + 116U);
            c.V0 = 10U;
            L_800ABE00:
            a.WriteU8(c.V1 + 32U, (byte)(c.V0));
            // The flag-setting branch jumps here directly, so it skips both the +24 update and the
            // byte write.
            L_800ABC04:
            c.V0 = 0U;
            L_800ABC08:
            c.RA = a.ReadU32(c.SP + 36U);
            c.S2 = a.ReadU32(c.SP + 32U);
            c.S1 = a.ReadU32(c.SP + 28U);
            c.S0 = a.ReadU32(c.SP + 24U);
            c.SP += 40;
        }

    }
}
