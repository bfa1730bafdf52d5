/*
 * Routines that work on a game object reached through the pointer at offset 164 of a fixed base
 * (528482304). They use the CpuContext registers and PSMemory with MIPS calling conventions:
 * arguments in A0–A3 and stack slots from SP+16, result in V0, and S registers and RA saved in the
 * frame. func_80012BD8 and func_80012DE4 rebuild or reset the record whose pointer is at object
 * offset 140, and both clear its word at +24. func_80013048 reads that word to choose between
 * func_8004A184 and func_8004A2E0. func_80012DE4 ends in a jump table on the object's byte at +92,
 * and the small methods after it are entry points into its targets and tail, so they need the
 * 48-byte frame it pushed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static unsafe partial class MediEvil_ag
    {
        /// <summary>
        /// Sets up the object's record: calls three game routines, stores a bounded value at
        /// object+98, clears the record's link words, and fills record offsets 40–68 from the
        /// structure at object+8. It then branches on byte 6 of the structure at object+12. Returns
        /// with S0–S2 and RA restored and SP back to its entry value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012BD8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Frame layout: S0 at SP+32, S1 at SP+36, S2 at SP+40, RA at SP+44; SP+16..SP+27 is a
            // local buffer used only on the byte==1 path.
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            // S1 (structure at object+8) supplies the source fields copied below; S2 (structure at
            // object+144) is passed to func_8003D6A8 later.
            c.S1 = a.ReadU32(c.V0 + 8u);
            c.S2 = a.ReadU32(c.V0 + 144u);
            c.RA = 0x80012C04u;
            MediEvil_game.func_80047FC8(c, m);
            // func_80046D74 is called here with A0=1, A1=1; the same routine is called with other
            // first arguments (13, 15, 14) elsewhere in this class.
            c.A0 = 0u + 1u;
            c.A1 = c.A0 + 0u;
            c.RA = 0x80012C10u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80012C18u;
            MediEvil_game.func_800A43B8(c, m);
            // V1 becomes 0x1B4E81B5. Taking the high word of the signed product and shifting it
            // right by 5, then adding 1 when V0 is negative, gives V0/300 rounded toward zero.
            c.V1 = 0u;
            c.V1 = c.V1 | 6990u;
            c.V1 = c.V1 << 16;
            c.V1 = c.V1 | 33205u;
            var f = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 5);
            c.A0 = c.A0 - c.V1;
            // A0 becomes 300*q through the sequence 5q, 80q-5q=75q, then <<2. The subtraction
            // below leaves the signed remainder V0 mod 300, for example 1234 -> 1234-1200 = 34 and
            // -310 -> -10.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.A0 << 2;
            c.A1 = a.ReadU32(c.V1 + 140u);
            c.V0 = c.V0 - c.A0;
            // Only the low 16 bits of the remainder are stored at object+98.
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // Clearing record+24 makes func_80013048 take its func_8004A184 path the next time it
            // runs.
            a.WriteU32(c.A1 + 24u, 0);
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 4u, 0);
            a.WriteU32(c.V0, 0);
            c.A1 = a.ReadU32(c.V1 + 140u);
            // func_80068788 receives the byte at S1+91 and a pointer to record+28.
            c.A0 = a.ReadU8(c.S1 + 91u);
            c.A1 = c.A1 + 28u;
            c.RA = 0x80012C7Cu;
            MediEvil_game.func_80068788(c, m);
            c.A2 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            // Reloads the object pointer into A2 after the call, because the call may have
            // overwritten A0–A3 and V0–V1.
            c.V0 = 0u + 62u;
            a.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 140u);
            c.A1 = 0u;
            // A1 becomes 0x800E0000+4576, the base of a table of halfwords.
            c.A1 = c.A1 | 32782u;
            c.A1 = c.A1 << 16;
            a.WriteU32(c.V0 + 44u, 0);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU32(c.S1 + 100u);
            c.A1 = c.A1 + 4576u;
            a.WriteU32(c.V1 + 48u, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = 0u + 62500u;
            a.WriteU32(c.V1 + 52u, c.V0);
            c.V1 = a.ReadU16(c.S1 + 94u);
            c.V0 = a.ReadU16(c.S1 + 96u);
            // (h<<1)&0x3FFC turns each index into an even byte offset below 16384 with the low
            // index bit dropped. For example h=5 -> 10&0x3FFC = 8, which reads the halfword at
            // table+8.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380u;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.V1 = a.ReadU32(c.A2 + 140u);
            // The entry picked by the halfword at S1+96 goes in the high 16 bits and the one
            // picked by S1+94 in the low 16 bits of record+56.
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            // A0 = 0x00B00000; it is ORed with the zero-extended halfword at S1+98 to form
            // record+60.
            c.A0 = 0u;
            c.A0 = c.A0 | 176u;
            c.A0 = c.A0 << 16;
            a.WriteU32(c.V1 + 56u, c.V0);
            c.V0 = a.ReadU16(c.S1 + 98u);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 60u, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140u);
            c.V0 = a.ReadU8(c.S1 + 90u);
            a.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 140u);
            a.WriteU32(c.V0 + 68u, 0);
            // V1 = structure at object+12. Its byte at +6 chooses the path: 0 checks flag bit
            // 0x8000 at object+72, 1 goes to L_14E34, and any other value returns at once.
            c.V1 = a.ReadU32(c.A2 + 12u);
            c.A0 = a.ReadU8(c.V1 + 6u);
            if (c.A0 == 0u)
            {
                // The V0 assignments before branches only keep register contents identical on both
                // arms; the value is overwritten before it is used.
                c.V0 = 0u + 1u;
            }
            else
            {
                c.V0 = 0u + 1u;
                if (c.A0 != c.V0) goto L_1523C;
                goto L_14E34;
            }
            // With byte 0, func_80046D74(13,1) is called only when object+72 has bit 0x8000 set
            // and the byte at structure+48 equals 3; otherwise nothing further happens.
            c.V0 = a.ReadU32(c.A2 + 72u);
            c.V0 = c.V0 & 32768u;
            if (c.V0 == 0u)
            {
                c.V0 = 0u + 3u;
                goto L_1523C;
            }
            c.V0 = 0u + 3u;
            c.V1 = a.ReadU8(c.V1 + 48u);
            if (c.V1 != c.V0)
            {
                c.A0 = 0u + 13u;
                goto L_1523C;
            }
            c.A0 = 0u + 13u;
            c.A1 = 0u + 1u;
            c.RA = 0x80012D74u;
            MediEvil_game.func_80046D74(c, m);
            goto L_1523C;
L_14E34:
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 & 512u;
            if (c.V0 != 0u)
            {
                c.A0 = c.SP + 16u;
            }
            else
            {
                c.A0 = c.SP + 16u;
                c.A0 = 0u + 15u;
                c.A1 = 0u + 1u;
                c.RA = 0x80012D9Cu;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = c.SP + 16u;
            }
            // func_8002348C is called with the local buffer at SP+16, 0 and 12, before that
            // buffer's fields are patched below.
            c.A1 = 0u + 0u;
            c.A2 = 0u + 12u;
            c.RA = 0x80012DACu;
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.S2 + 0u;
            // After the call, the buffer's first halfword gets 10523 ORed in and its byte at SP+19
            // is set to 17. The buffer and S2 are then passed to func_8003D6A8.
            c.V0 = a.ReadU16(c.SP + 16u);
            c.V1 = 0u + 17u;
            a.WriteU8(c.SP + 19u, (byte)c.V1);
            c.V0 = c.V0 | 10523u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.RA = 0x80012DCCu;
            MediEvil_game.func_8003D6A8(c, m);
L_1523C:
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Resets the object for a new state: writes object+98, clears record+24, flips several
        /// flag bits, and copies a word into object+128's structure. It then jumps through a
        /// 13-entry table on the byte at object+92. Table targets known here run inline; any other
        /// address goes to Dispatcher.Call, which must finish the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012DE4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Frame: S0 at SP+32, S1 at SP+36, RA at SP+40. The entry points func_80012E90_ag
            // through func_80013034 read these same slots, so the layout must not change
            // independently of them.
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            c.A0 = a.ReadU8(c.V1 + 92u);
            c.S1 = a.ReadU32(c.V1 + 144u);
            // An unsigned (byte-8) < 2 holds only for byte values 8 and 9. Those values store 5 at
            // object+98.
            c.V0 = c.A0 + 4294967288u;
            c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 0u + 5u;
            }
            else
            {
                c.V0 = 0u + 5u;
                // The byte is compared sign-extended with 14. A match jumps past the write to
                // object+98 with V0 already holding the base that L_14FFC expects.
                c.V0 = c.A0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = 0u + 14u;
                if (c.V0 == c.V1)
                {
                    c.V0 = 0u;
                    c.V0 = c.V0 | 8064u;
                    c.V0 = c.V0 << 16;
                    goto L_14FFC;
                }
                c.V0 = 0u;
                c.V0 = c.V0 | 8064u;
                c.V0 = c.V0 << 16;
                // Any other byte value stores the signed remainder of func_800A43B8's result mod
                // 300 at object+98, computed the same way as in func_80012BD8.
                c.RA = 0x80012E30u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 0u;
                c.V1 = c.V1 | 6990u;
                c.V1 = c.V1 << 16;
                c.V1 = c.V1 | 33205u;
                var f = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)f;
                c.HI = (uint)(f >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                // V1 must hold the object pointer for the shared store at object+98 below; the 8/9
                // arm relies on V1 still being set from the earlier load.
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 - c.A0;
            }
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
L_14FFC:
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 140u);
            a.WriteU32(c.V0 + 24u, 0);
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.A2 = 0u;
            // A2 becomes 0xFFFF7FFF, which clears bit 15 of object+84. A1 = 0xFFFFF6EF clears bits
            // 4, 8 and 11 (0x910) of object+80.
            c.A2 = c.A2 | 65535u;
            c.A2 = c.A2 << 16;
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.A2 = c.A2 | 32767u;
            // Sets bit 0 of the halfword at +174 of the structure found through object+124 and
            // then +4.
            c.V0 = a.ReadU16(c.V1 + 174u);
            c.A1 = 0u + 4294964975u;
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU32(c.A0 + 84u);
            c.V0 = c.V0 & c.A1;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 & c.A2;
            a.WriteU32(c.A0 + 84u, c.V1);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            // Copies the word at +52 of the structure at object+8 into +104 of the structure at
            // object+128. func_80012FA4 writes the fixed value 150 to that same slot.
            a.WriteU32(c.V1 + 104u, c.V0);
            // Index = sign-extended (byte-5). The unsigned test against 13 admits only bytes
            // 5..17. Smaller bytes wrap to large values and skip the table, as do larger ones.
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 + 4294967291u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 0xD ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                c.V0 = c.V0 | 32769u;
                c.V0 = c.V0 << 16;
                goto L_15534;
            }
            c.V0 = 0u;
            c.V0 = c.V0 | 32769u;
            c.V0 = c.V0 << 16;
            // Table base is 0x800100B8 and each entry is 4 bytes. For example, byte 7 gives index
            // 2 and reads the word at base+8.
            c.V0 = c.V0 + 184u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // Addresses that have a label in this method jump there. Any other address is handed
            // to Dispatcher.Call, which runs the target with the frame still pushed.
            switch (c.V0) {
                case 0x80012F0Cu: goto L_152B0;
                case 0x80012F70u: goto L_15330;
                case 0x80012F98u: goto L_153B0;
                case 0x80012FA4u: goto L_153C8;
                case 0x80012FC0u: goto L_15400;
                case 0x80013034u: goto L_15534;
                default:
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
L_152B0:
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
            // A2 = -22000 as a signed value. The two 1s at SP+16 and SP+20 are func_8003C74C's
            // fifth and sixth arguments.
            c.A2 = 0u + 4294945296u;
            c.A1 = c.V0 << 3;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 - c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
            c.A1 = (uint)((int)c.A1 >> 5);
            c.A3 = c.V0 << 3;
            c.A3 = c.A3 - c.V0;
            c.A3 = c.A3 << 3;
            c.A3 = c.A3 - c.V0;
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.A3 = (uint)((int)c.A3 >> 5);
            // Sets bits 4 and 11 (0x810) of object+80 before the call, re-setting two of the bits
            // cleared above.
            c.V0 = c.V0 | 2064u;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = 0u + 1u;
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 0x80012F68u;
            MediEvil_game.func_8003C74C(c, m);
            goto L_15534;
L_15330:
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            // Sets bit 0x200 in the word at +40 of the structure at object+12. This stops
            // func_80012BD8 from calling func_80046D74(15,1) on its byte==1 path.
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 | 512u;
            a.WriteU32(c.V1 + 40u, c.V0);
            goto L_15534;
L_153B0:
            c.V0 = 0u + 2u;
            a.WriteU16(c.S1 + 56u, (ushort)c.V0);
            goto L_15534;
L_153C8:
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = 0u + 150u;
            a.WriteU32(c.V1 + 104u, c.V0);
            goto L_15534;
L_15400:
            c.S0 = 0u;
            c.S0 = c.S0 | 8064u;
            c.S0 = c.S0 << 16;
            c.V0 = 0u;
            c.V0 = c.V0 | 32783u;
            c.V0 = c.V0 << 16;
            // The global loaded here points to a structure whose pointer at +1328 supplies three
            // words. They are copied into record+8, +12 and +16.
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.A2 = c.SP + 24u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A3 = 0u + 0u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = a.ReadU32(c.A1 + 140u);
            // func_8003B088 gets record+8, object+36, the local buffer at SP+24 and 0. Afterwards
            // the halfword the call leaves at SP+26 is stored at record+78.
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 0x8001301Cu;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU16(c.SP + 26u);
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
L_15534:
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Entry point into the middle of func_80012DE4's tail. The caller must have pushed that
        /// method's 48-byte frame and set A0 = object, V1 = the structure from object+124 then +4,
        /// and the upper half of A2 to 0xFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = c.A2 | 32767u;
            c.V0 = a.ReadU16(c.V1 + 174u);
            c.A1 = 0u + 4294964975u;
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.V1 = a.ReadU32(c.A0 + 84u);
            c.V0 = c.V0 & c.A1;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 & c.A2;
            a.WriteU32(c.A0 + 84u, c.V1);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            a.WriteU32(c.V1 + 104u, c.V0);
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 + 4294967291u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 0xD ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                c.V0 = c.V0 | 32769u;
                c.V0 = c.V0 << 16;
                // Out-of-range bytes go to func_80013034, which pops the frame. In-range bytes go
                // to Dispatcher.Call with the table entry, and that target is responsible for
                // popping it.
                func_80013034(c, m);
                return;
            }
            c.V0 = 0u;
            c.V0 = c.V0 | 32769u;
            c.V0 = c.V0 << 16;
            c.V0 = c.V0 + 184u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Table target that scales object+20 and object+32 by 55/32, sets bits 0x810 of object+80
        /// and calls func_8003C74C. It then pops the 48-byte frame pushed by func_80012DE4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F0C_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 20u);
            c.A2 = 0u + 4294945296u;
            c.A1 = c.V0 << 3;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 - c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
            c.A1 = (uint)((int)c.A1 >> 5);
            c.A3 = c.V0 << 3;
            c.A3 = c.A3 - c.V0;
            c.A3 = c.A3 << 3;
            c.A3 = c.A3 - c.V0;
            c.V0 = a.ReadU32(c.A0 + 80u);
            c.A3 = (uint)((int)c.A3 >> 5);
            c.V0 = c.V0 | 2064u;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = 0u + 1u;
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 0x80012F68u;
            MediEvil_game.func_8003C74C(c, m);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Table target that sets bit 0x200 at +40 of object+12's structure, then unwinds
        /// func_80012DE4's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F70(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 | 512u;
            a.WriteU32(c.V1 + 40u, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Table target that uses S1 as set by func_80012DE4 (object+144's structure) and resets
        /// its countdown at +56 to 2 before unwinding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F98(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0u + 2u;
            a.WriteU16(c.S1 + 56u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Table target that stores 150 at +104 of the structure at object+128, then unwinds
        /// func_80012DE4's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012FA4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0u;
            c.V0 = c.V0 | 8064u;
            c.V0 = c.V0 << 16;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 128u);
            c.V0 = 0u + 150u;
            a.WriteU32(c.V1 + 104u, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Table target that refreshes record+8/+12/+16 from the global structure and stores
        /// func_8003B088's halfword result in record+78. The locals at SP+24 lie inside
        /// func_80012DE4's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012FC0_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.S0 = 0u;
            c.S0 = c.S0 | 8064u;
            c.S0 = c.S0 << 16;
            c.V0 = 0u;
            c.V0 = c.V0 | 32783u;
            c.V0 = c.V0 << 16;
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.A2 = c.SP + 24u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A3 = 0u + 0u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.A0 = a.ReadU32(c.A1 + 140u);
            c.A1 = c.A1 + 36u;
            c.A0 = c.A0 + 8u;
            c.RA = 0x8001301Cu;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU16(c.SP + 26u);
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Shared exit for func_80012DE4's frame: restores RA, S1 and S0 and adds 48 to SP; it
        /// writes no object state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013034(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Per-update step. It refreshes the record through func_80048DB8, then keeps record+24 set
        /// through func_8004A184 or func_8004A2E0. Finally it counts down object+144's halfword +56
        /// when the byte at +92 of object+116 reaches 16. Always returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013048(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Frame of 40 bytes: S0 at SP+24, S1 at SP+28, S2 at SP+32, RA at SP+36.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A0 = 0u + 0u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 24u, c.S0);
            // func_80048DB8 is called with 0, record+40, object+16 and object+36. Its result
            // becomes record+0 even when it is zero.
            c.A2 = c.V0 + 16u;
            c.A3 = c.V0 + 36u;
            c.A1 = a.ReadU32(c.V0 + 140u);
            c.S2 = a.ReadU32(c.V0 + 144u);
            c.S0 = a.ReadU32(c.V0 + 8u);
            c.A1 = c.A1 + 40u;
            c.RA = 0x80013084u;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = a.ReadU32(c.S1 + 164u);
            c.V1 = a.ReadU32(c.A0 + 140u);
            if (c.V0 == 0u)
            {
                a.WriteU32(c.V1, c.V0);
            }
            else
            {
                // A nonzero result is a structure whose words +36, +40 and +44 are copied into
                // record+8, +12 and +16.
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 36u);
                a.WriteU32(c.V1 + 8u, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 40u);
                a.WriteU32(c.V1 + 12u, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 44u);
                a.WriteU32(c.V1 + 16u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A3 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU32(c.A3);
            // When record+0 is zero, neither helper runs and control goes straight to the
            // countdown check.
            if (c.V0 != 0u)
            {
                // record+24 is zero after a reset by func_80012BD8 or func_80012DE4. In that case
                // func_8004A184 runs; otherwise func_8004A2E0 runs with 1025 as its fifth argument
                // at SP+16.
                c.V0 = a.ReadU32(c.A3 + 24u);
                if (c.V0 != 0u)
                {
                    c.A0 = c.A3 + 8u;
                }
                else
                {
                    c.A0 = c.A3 + 8u;
                    c.A1 = a.ReadU32(c.S0 + 104u);
                    c.A2 = a.ReadU32(c.S0 + 108u);
                    c.A3 = c.A3 + 28u;
                    c.RA = 0x8001312Cu;
                    MediEvil_game.func_8004A184(c, m);
                    c.A1 = a.ReadU32(c.S1 + 164u);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    // A nonzero func_8004A184 result is only stored. A zero result is stored too,
                    // and it also calls func_8003B088 and sets bit 0x200 at object+128's
                    // structure.
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.V1 + 24u, c.V0);
                        goto L_15258;
                    }
                    a.WriteU32(c.V1 + 24u, c.V0);
                    // Arguments are object+36, record[0]'s structure+36, object+128's structure+8,
                    // and 0.
                    c.A0 = c.A1 + 36u;
                    c.A3 = 0u + 0u;
                    c.V0 = a.ReadU32(c.A1 + 140u);
                    c.A2 = a.ReadU32(c.A1 + 128u);
                    c.A1 = a.ReadU32(c.V0);
                    c.A2 = c.A2 + 8u;
                    c.A1 = c.A1 + 36u;
                    c.RA = 0x80013160u;
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = a.ReadU32(c.S1 + 164u);
                    c.V1 = a.ReadU32(c.V0 + 128u);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 512u;
                    a.WriteU32(c.V1, c.V0);
                    goto L_15258;
                }
                c.V0 = 0u + 1025u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A1 = a.ReadU32(c.S0 + 112u);
                c.A2 = a.ReadU32(c.S0 + 108u);
                c.A3 = c.A3 + 28u;
                c.RA = 0x8001319Cu;
                MediEvil_game.func_8004A2E0(c, m);
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                a.WriteU32(c.V1 + 24u, c.V0);
            }
L_15258:
            c.S0 = 0u;
            c.S0 = c.S0 | 8064u;
            c.S0 = c.S0 << 16;
            c.V0 = a.ReadU32(c.S0 + 164u);
            // The byte at +92 of object+116 is read sign-extended. When it equals 16, it is
            // cleared so the countdown below steps only once per occurrence.
            c.A0 = a.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 = 0u + 16u;
            if (c.V1 == c.V0)
            {
                a.WriteU8(c.A0 + 92u, 0);
                c.V0 = a.ReadU16(c.S2 + 56u);
                // Decrements the 16-bit counter that func_80012F98 sets to 2; only the low 16 bits
                // decide the branch. For example, 2 -> 1 writes 23 into byte +32 of object+116,
                // and 1 -> 0 takes the other branch.
                c.V0 = c.V0 + 4294967295u;
                a.WriteU16(c.S2 + 56u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 != 0u)
                {
                    c.A0 = 0u + 14u;
                }
                else
                {
                    c.A0 = 0u + 14u;
                    c.A1 = 0u + 1u;
                    c.RA = 0x800131FCu;
                    MediEvil_game.func_80046D74(c, m);
                    c.RA = 0x80013204u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = 0u;
                    // V1 = 0x88888889. Adding V0 to the high word and shifting right by 4, with
                    // the sign correction, gives V0/30 rounded toward zero.
                    c.V1 = c.V1 | 34952u;
                    c.V1 = c.V1 << 16;
                    c.V1 = c.V1 | 34953u;
                    var f = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)f;
                    c.HI = (uint)(f >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.T0 = c.HI;
                    c.A0 = c.T0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 4);
                    c.A0 = c.A0 - c.V1;
                    // 16q-q = 15q, then <<1 = 30q. The remainder plus 60 goes to object+98, for
                    // example 100 -> 100-90 = 10 -> 70, which is 60..89 for a nonnegative result.
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = c.V1 << 1;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = a.ReadU32(c.S0 + 164u);
                    c.V0 = c.V0 + 60u;
                    a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                    goto L_15310;
                }
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 116u);
                c.V0 = 0u + 23u;
                a.WriteU8(c.V1 + 32u, (byte)c.V0);
            }
L_15310:
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = 0u + 0u;
            c.SP = c.SP + 40u;
            return;
        }
    }
}
