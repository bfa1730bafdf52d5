/*
 * Advances, by one step per call, a set of countdown-driven blends kept in the state record whose
 * address is stored at base-9188, and pushes the results into the record at base-4336 and a few
 * other globals. In order it decays two values, moves two position triplets toward table targets
 * by dividing the remaining distance by a counter, and builds orientation data from difference
 * vectors through a fixed chain of helper calls. It then runs two eased blend channels and a timed
 * blend of a third triplet, applies a smoothed rotation angle and a fading offset, and updates a
 * linked list of nodes. Flag bits in the word at offset 4 of the state record gate most stages,
 * and several stages clear their own bit when their counter reaches zero. The state-record pointer
 * is reloaded from memory after calls, while S4 holds the base-4336 record plus 12 for the whole
 * method.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800129B0(CpuContext c, IMemory m)
        {
            // All reads and writes below go through PSMemory; the cast throws InvalidCastException
            // if m is another IMemory implementation.
            PSMemory a = (PSMemory)m;
            // V0 and A2 hold the same base constant. Fields are reached at fixed offsets from it,
            // and base-9188 holds the state-record pointer used throughout.
            c.V0 = 2148466688u;
            c.A2 = 2148466688u;
            // A1 is the state record. V1 is the record at base-4336, and V1 plus 12 becomes S4,
            // whose offsets 20, 24 and 28 are written later.
            c.A1 = a.ReadU32(c.A2 - 9188u);
            c.V1 = a.ReadU32(c.V0 - 4336u);
            // Reserves 136 bytes: scratch vectors at SP+16, +32 and +48, a halfword triple at +64,
            // a block at +72, and the saved RA and S0 to S5 at +104 to +128. These are restored
            // before return.
            c.SP = c.SP - 136u;
            a.WriteU32(c.SP + 128u, c.RA);
            a.WriteU32(c.SP + 124u, c.S5);
            a.WriteU32(c.SP + 120u, c.S4);
            a.WriteU32(c.SP + 116u, c.S3);
            a.WriteU32(c.SP + 112u, c.S2);
            a.WriteU32(c.SP + 108u, c.S1);
            a.WriteU32(c.SP + 104u, c.S0);
            // Bit value 1 of the flags word gates the decay stage. S4 is assigned on both paths
            // because the skip jumps past the other assignment.
            c.V0 = a.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.S4 = c.V1 + 12u;
                goto L_80012A90;
            }
            c.S4 = c.V1 + 12u;
            // Decay step: the field at 40 loses field/counter, where the counter is at 252.
            // Because that counter drops by one per call, the value lands on zero when the counter
            // is 1: 300 with counter 3 gives 200, then 100, then 0.
            c.V1 = a.ReadU32(c.A1 + 40u);
            c.V0 = a.ReadU32(c.A1 + 252u);
            // A zero divisor skips the division, and LO keeps whatever an earlier operation left
            // in it.
            if (c.V0 == 0u) goto L_80012A0C;
            // Dividing int.MinValue by -1 throws OverflowException in C#, so that one case is
            // given quotient 2147483648 and remainder 0 directly.
            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        L_80012A0C:
            c.V0 = c.LO;
            c.A0 = a.ReadU32(c.A1 + 4u);
            c.A0 = c.A0 & 2u;
            // The decayed value is written to both 40 and 44.
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.A1 + 40u, c.V1);
            a.WriteU32(c.A1 + 44u, c.V1);
            // Bit value 2 applies the same decay to the field at 92, mirrored into 96, with the
            // same counter at 252.
            if (c.A0 == 0u) goto L_80012A74;
            c.V1 = a.ReadU32(c.A1 + 92u);
            c.V0 = a.ReadU32(c.A1 + 252u);
            if (c.V0 == 0u) goto L_80012A48;
            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        L_80012A48:
            c.V0 = c.LO;
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.A1 + 92u, c.V1);
            a.WriteU32(c.A1 + 96u, c.V1);
        L_80012A74:
            c.A0 = a.ReadU32(c.A2 - 9188u);
            c.V0 = a.ReadU32(c.A0 + 252u);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.A0 + 252u, c.V0);
            if (c.V0 != 0u) goto L_80012A90;
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V1 = 4294967292u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 4u, c.V0);
        L_80012A90:
            c.V0 = 2148466688u;
            // Position stage: while the counter at 256 is nonzero, fields 52, 56 and 60 each move
            // by (target - current) / counter. With current 0, target 90 and counter 3, the steps
            // are 30, 30 and 30, landing exactly on 90.
            c.A1 = a.ReadU32(c.V0 - 9188u);
            c.A0 = a.ReadU32(c.A1 + 256u);
            if (c.A0 == 0u) goto L_80012B50;
            c.V1 = a.ReadU32(c.A1 + 24u);
            c.V0 = a.ReadU32(c.A1 + 16u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            // Index field 16 times 8 selects an 8-byte entry in the table whose address is at
            // offset 8 of the pointer in field 24. The target x, y and z are signed halfwords at
            // +0, +2 and +4.
            c.V0 = c.V0 << 3;
            c.A2 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A2);
            c.V1 = a.ReadU32(c.A1 + 52u);
            c.V0 = c.V0 - c.V1;
            if (c.A0 == 0u) goto L_80012AE4;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_80012AE4:
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 52u, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
            c.V1 = a.ReadU32(c.A1 + 56u);
            // The counter is reread from memory for the y and z steps.
            c.A0 = a.ReadU32(c.A1 + 256u);
            c.V0 = c.V0 - c.V1;
            if (c.A0 == 0u) goto L_80012B0C;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_80012B0C:
            c.V0 = c.LO;
            c.A0 = a.ReadU32(c.A1 + 60u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 56u, c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 4u);
            c.V0 = a.ReadU32(c.A1 + 256u);
            c.V1 = c.V1 - c.A0;
            if (c.V0 == 0u) goto L_80012B38;
            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        L_80012B38:
            c.V1 = c.LO;
            c.V0 = a.ReadU32(c.A1 + 256u);
            // The counter is decremented only after all three components used the old value, so
            // the final step divides by 1.
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.A1 + 256u, c.V0);
            c.A0 = c.A0 + c.V1;
            a.WriteU32(c.A1 + 60u, c.A0);
            goto L_80012BC0;
        L_80012B50:
            c.A0 = c.A1 + 16u;
            c.RA = 2147560228u;
            func_800136F0(c, m);
        L_80012BC0:
            c.S5 = 2148466688u;
            // Second position stage on fields 104, 108 and 112, with counter 260. Its entry comes
            // from index field 68 and the table pointer at offset 8 of the pointer in field 76. A
            // zero counter calls func_800136F0 with the address of field 68 instead.
            c.A1 = a.ReadU32(c.S5 - 9188u);
            c.A3 = a.ReadU32(c.A1 + 260u);
            if (c.A3 == 0u) goto L_80012F4C;
            c.V0 = a.ReadU32(c.A1 + 68u);
            c.V1 = a.ReadU32(c.A1 + 76u);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 278u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 << 3;
            // A zero signed halfword at 278 selects plain interpolation toward the entry. A
            // nonzero one places the result around the centre given by halfwords 272, 274 and 276,
            // using a table-driven offset.
            if (c.A0 != 0u) goto L_80012BF8;
            c.A2 = c.V1 + c.V0;
            goto L_80012DFC;
        L_80012BF8:
            c.A2 = c.V1 + c.V0;
            // Builds the vector centre minus entry at SP+48, +52 and +56, and squares each
            // component. The low 32 bits of the three squares are summed into A0.
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 272u);
            c.V1 = (uint)(short)a.ReadU16(c.A2);
            c.V0 = c.V0 - c.V1;
            {
                long product = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 48u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 76u);
            c.V1 = a.ReadU32(c.A1 + 68u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 274u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 52u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 76u);
            c.V1 = a.ReadU32(c.A1 + 68u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 276u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 4u);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 56u, c.V0);
            c.A0 = c.A2 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            // RA is loaded with the return address before each call so a callee that saves it sees
            // the expected value; control still returns through the C# call.
            c.RA = 2147560420u;
            // func_8009B1AC receives the sum of squares. Its return value, kept in S3, later
            // scales both halfwords of the offset.
            MediEvil_game.func_8009B1AC(c, m);
            c.S3 = c.V0;
            c.S0 = c.SP + 48u;
            c.A0 = c.S0;
            c.A1 = c.S0;
            c.RA = 2147560440u;
            // SP+48 is passed as both source and destination of func_800A4B9C, then combined by
            // func_800A8898 with the block at 2148401152 - 30900 into SP+16. SP+16 is run through
            // func_800A4B9C in place, and SP+48 and SP+16 are then combined into SP+32.
            MediEvil_game.func_800A4B9C(c, m);
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 30900u;
            c.A1 = c.S0;
            c.A2 = c.SP + 16u;
            c.RA = 2147560460u;
            MediEvil_game.func_800A8898(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.A0;
            c.RA = 2147560472u;
            MediEvil_game.func_800A4B9C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.S1 = c.SP + 32u;
            c.A2 = c.S1;
            c.RA = 2147560492u;
            MediEvil_game.func_800A8898(c, m);
            // The routine at 0x80012944 is reached through the dispatcher, with SP+72 as A0 and
            // SP+16, SP+32 and SP+48 as A1 to A3. SP+72 is then the first argument to
            // func_800A4880.
            c.S2 = c.SP + 72u;
            c.A0 = c.S2;
            c.A1 = c.SP + 16u;
            c.A2 = c.S1;
            c.A3 = c.S0;
            c.RA = 2147560516u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80012944u);
            // Table index = ((counter - 1) << 11) / halfword 278, taken before the counter at 260
            // is decremented. With counter 5 and halfword 4 this is 2048; minus 1024 and masked to
            // 12 bits, it gives index 1024, byte offset 4096.
            c.V1 = a.ReadU32(c.S5 - 9188u);
            c.V0 = a.ReadU32(c.V1 + 260u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 278u);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 << 11;
            if (c.V1 == 0u) goto L_80012D5C;
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        L_80012D5C:
            c.V0 = c.LO;
            // The table at 2148401152 + 4576 holds 4096 entries of two signed halfwords. The index
            // is masked with 4095 and multiplied by 4.
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            c.V0 = c.V0 - 1024u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            // Offset vector: x = (second halfword * S3) >> 12, y = 0, z = (first halfword * S3) >>
            // 12. These are stored as halfwords at SP+64, +66 and +68.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
            {
                long product = (int)c.V1 * (long)(int)c.S3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU16(c.SP + 66u, (ushort)0);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            a.WriteU16(c.SP + 64u, (ushort)c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            {
                long product = (int)c.V0 * (long)(int)c.S3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = c.S2;
            c.A1 = c.SP + 64u;
            c.A2 = c.SP + 16u;
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            a.WriteU16(c.SP + 68u, (ushort)c.V0);
            c.RA = 2147560640u;
            // func_800A4880 takes the block at SP+72 and the halfword triple and writes three
            // words to SP+16, +20 and +24. Each word is added to its centre halfword to give
            // fields 104, 108 and 112.
            MediEvil_game.func_800A4880(c, m);
            c.V1 = a.ReadU32(c.S5 - 9188u);
            c.V0 = a.ReadU32(c.SP + 16u);
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 272u);
            c.V0 = c.V0 + c.A0;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 274u);
            a.WriteU32(c.V1 + 104u, c.V0);
            c.V0 = a.ReadU32(c.SP + 20u);
            c.V0 = c.V0 + c.A0;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 276u);
            a.WriteU32(c.V1 + 108u, c.V0);
            c.V0 = a.ReadU32(c.SP + 24u);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.V1 + 112u, c.V0);
            goto L_80012F2C;
        L_80012DFC:
            c.V0 = (uint)(short)a.ReadU16(c.A2);
            c.V1 = a.ReadU32(c.A1 + 104u);
            c.V0 = c.V0 - c.V1;
            if (c.A3 == 0u) goto L_80012E28;
            if (c.V0 == 2147483648u && c.A3 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A3);
                c.HI = (uint)((int)c.V0 % (int)c.A3);
            }
        L_80012E28:
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 104u, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
            c.V1 = a.ReadU32(c.A1 + 108u);
            c.A0 = a.ReadU32(c.A1 + 260u);
            c.V0 = c.V0 - c.V1;
            if (c.A0 == 0u) goto L_80012E54;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_80012E54:
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 108u, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u);
            c.V1 = a.ReadU32(c.A1 + 112u);
            c.A0 = a.ReadU32(c.A1 + 260u);
            c.V0 = c.V0 - c.V1;
            if (c.A0 == 0u) goto L_80012E80;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_80012E80:
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 112u, c.V1);
        L_80012F2C:
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9188u);
            c.V0 = a.ReadU32(c.V1 + 260u);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.V1 + 260u, c.V0);
            goto L_80012FA8;
        L_80012F4C:
            c.A0 = c.A1 + 68u;
            c.RA = 2147560856u;
            func_800136F0(c, m);
        L_80012FA8:
            c.S2 = 2148466688u;
            c.A1 = a.ReadU32(c.S2 - 9188u);
            // The vector from position 52..60 to position 104..112 goes through the same call
            // chain. This time the dispatcher routine writes its result to field 120 of the state
            // record.
            c.V0 = a.ReadU32(c.A1 + 104u);
            c.V1 = a.ReadU32(c.A1 + 52u);
            c.S1 = c.SP + 48u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 48u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 108u);
            c.V1 = a.ReadU32(c.A1 + 56u);
            c.A0 = c.S1;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 52u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 112u);
            c.V1 = a.ReadU32(c.A1 + 60u);
            c.A1 = c.S1;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 56u, c.V0);
            c.RA = 2147560932u;
            MediEvil_game.func_800A4B9C(c, m);
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 30900u;
            c.A1 = c.S1;
            c.A2 = c.SP + 16u;
            c.RA = 2147560952u;
            MediEvil_game.func_800A8898(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.A0;
            c.RA = 2147560964u;
            MediEvil_game.func_800A4B9C(c, m);
            c.A0 = c.S1;
            c.A1 = c.SP + 16u;
            c.S0 = c.SP + 32u;
            c.A2 = c.S0;
            c.RA = 2147560984u;
            MediEvil_game.func_800A8898(c, m);
            c.A1 = c.SP + 16u;
            c.A2 = c.S0;
            c.A0 = a.ReadU32(c.S2 - 9188u);
            c.A3 = c.S1;
            c.A0 = c.A0 + 120u;
            c.RA = 2147561008u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80012944u);
            c.A2 = a.ReadU32(c.S2 - 9188u);
            // Channel 352/356: field 352 holds the step total and 356 the steps done, which is
            // incremented before use. Index = ((done << 11) / total - 1024) & 4095, so at the
            // final step it is 2048 - 1024 = 1024.
            c.V0 = a.ReadU32(c.A2 + 352u);
            c.A0 = c.V0;
            if (c.V0 == 0u) goto L_800130F0;
            c.V1 = a.ReadU32(c.A2 + 356u);
            c.V1 = c.V1 + 1u;
            c.V0 = c.V1 << 11;
            if (c.A0 == 0u) goto L_800130BC;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_800130BC:
            c.V0 = c.LO;
            a.WriteU32(c.A2 + 356u, c.V1);
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            c.V0 = c.V0 - 1024u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            // The first table halfword plus 4096 is squared and shifted right by 12 to give the
            // weight A3. A halfword of 0 gives weight 4096, and a halfword of 4096 gives 16384.
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = c.V0 + 4096u;
            {
                long product = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // Fields 232, 236 and 240 become start + ((end - start) * weight >> 14), with starts
            // at 320, 324, 328 and ends at 336, 340, 344. Weight 16384 lands on the end; weight
            // 4096 goes a quarter of the way.
            c.A1 = a.ReadU32(c.A2 + 320u);
            c.V0 = a.ReadU32(c.A2 + 336u);
            c.V1 = c.LO;
            c.V0 = c.V0 - c.A1;
            c.A3 = (uint)((int)c.V1 >> 12);
            {
                long product = (int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = a.ReadU32(c.A2 + 340u);
            c.V1 = a.ReadU32(c.A2 + 324u);
            c.T1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long product = (int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = a.ReadU32(c.A2 + 328u);
            c.V0 = a.ReadU32(c.A2 + 344u);
            c.T0 = c.LO;
            c.V0 = c.V0 - c.A0;
            {
                long product = (int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = (uint)((int)c.T1 >> 14);
            c.A1 = c.A1 + c.V0;
            c.V0 = (uint)((int)c.T0 >> 14);
            a.WriteU32(c.A2 + 232u, c.A1);
            c.A1 = a.ReadU32(c.A2 + 356u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A2 + 236u, c.V1);
            c.V1 = a.ReadU32(c.A2 + 352u);
            c.T2 = c.LO;
            c.V0 = (uint)((int)c.T2 >> 14);
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.A2 + 240u, c.A0);
            // When steps done equals the total, both fields are zeroed so the channel stops. The
            // last blended values remain in 232 to 240.
            if (c.A1 != c.V1) goto L_800130F0;
            a.WriteU32(c.A2 + 352u, 0u);
            a.WriteU32(c.A2 + 356u, 0u);
        L_800130F0:
            c.V0 = 2148466688u;
            c.A2 = a.ReadU32(c.V0 - 9188u);
            // Channel 368/372 works the same way for field 248, blending from 360 toward 364. Its
            // weight is (halfword + 4096) and the shift is 13, so halfword 0 covers half the
            // distance and 4096 the full distance.
            c.V0 = a.ReadU32(c.A2 + 368u);
            c.A0 = c.V0;
            if (c.V0 == 0u) goto L_80013230;
            c.V1 = a.ReadU32(c.A2 + 372u);
            c.V1 = c.V1 + 1u;
            c.V0 = c.V1 << 11;
            if (c.A0 == 0u) goto L_800131B0;
            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        L_800131B0:
            c.V0 = c.LO;
            a.WriteU32(c.A2 + 372u, c.V1);
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            c.V0 = c.V0 - 1024u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU32(c.A2 + 364u);
            c.V1 = a.ReadU32(c.A2 + 360u);
            c.A3 = c.A0 + 4096u;
            c.V0 = c.V0 - c.V1;
            {
                long product = (int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A1 = a.ReadU32(c.A2 + 372u);
            c.A0 = a.ReadU32(c.A2 + 368u);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 13);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A2 + 248u, c.V1);
            if (c.A1 != c.A0) goto L_80013230;
            a.WriteU32(c.A2 + 368u, 0u);
            a.WriteU32(c.A2 + 372u, 0u);
        L_80013230:
            c.S0 = 2148466688u;
            // Copies the first position into 152 to 160 and 200 to 208, and the second into 184 to
            // 192. Field 172 gets y + 512, and 204 ends up as y - 256 because the later store
            // overwrites the plain copy.
            c.T1 = a.ReadU32(c.S0 - 9188u);
            c.V0 = a.ReadU32(c.T1 + 52u);
            c.V1 = a.ReadU32(c.T1 + 56u);
            c.A0 = a.ReadU32(c.T1 + 60u);
            c.A1 = a.ReadU32(c.T1 + 104u);
            a.WriteU32(c.T1 + 152u, c.V0);
            c.A2 = c.V0;
            a.WriteU32(c.T1 + 156u, c.V1);
            c.A3 = c.V1;
            a.WriteU32(c.T1 + 160u, c.A0);
            c.T0 = c.A0;
            c.V0 = c.V1;
            c.V1 = a.ReadU32(c.T1 + 108u);
            c.A0 = a.ReadU32(c.T1 + 112u);
            c.V0 = c.V0 + 512u;
            a.WriteU32(c.T1 + 204u, c.A3);
            a.WriteU32(c.T1 + 172u, c.V0);
            c.V0 = c.A3;
            a.WriteU32(c.T1 + 188u, c.V1);
            c.V1 = a.ReadU32(c.T1 + 4u);
            c.V0 = c.V0 - 256u;
            a.WriteU32(c.T1 + 184u, c.A1);
            a.WriteU32(c.T1 + 200u, c.A2);
            a.WriteU32(c.T1 + 208u, c.T0);
            a.WriteU32(c.T1 + 204u, c.V0);
            c.V0 = c.V1 & 512u;
            a.WriteU32(c.T1 + 192u, c.A0);
            // Bit 512 blends the second position with halfwords 288, 290 and 292 over 24 steps,
            // using counter 284. That counter stops at zero rather than wrapping.
            if (c.V0 == 0u) goto L_80013430;
            c.V0 = a.ReadU32(c.T1 + 284u);
            if (c.V0 == 0u) goto L_80013314;
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.T1 + 284u, c.V0);
        L_80013314:
            c.V1 = a.ReadU32(c.S0 - 9188u);
            c.A0 = a.ReadU32(c.V1 + 184u);
            c.V0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A1 = 24u;
            c.A2 = c.LO;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 288u);
            c.V0 = c.A1 - c.V0;
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // Taking HI of the product with 715827883 (assembled from two halves) and shifting
            // right by 2 divides by 24. Subtracting x >> 31 (-1 for negatives) rounds toward zero:
            // 240 gives HI 40, then 10; -240 gives HI -41, then -11 + 1 = -10.
            c.A3 = 715784192u;
            c.T0 = c.LO;
            c.A3 = c.A3 | 43691u;
            c.A2 = c.A2 + c.T0;
            {
                long product = (int)c.A2 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = a.ReadU32(c.V1 + 188u);
            c.T3 = c.HI;
            c.V0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = c.LO;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 290u);
            c.V0 = c.A1 - c.V0;
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = a.ReadU32(c.V1 + 192u);
            c.T1 = c.LO;
            c.A0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 292u);
            c.A1 = c.A1 - c.A0;
            {
                long product = (int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T5 = c.LO;
            c.A0 = c.T2 + c.T1;
            {
                long product = (int)c.A0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T1 = c.HI;
            c.A1 = c.T0 + c.T5;
            {
                long product = (int)c.A1 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // Sign words for the three sums are formed here; the third is applied at the shared
            // tail, which stores field 224.
            c.A2 = (uint)((int)c.A2 >> 31);
            c.V0 = (uint)((int)c.T3 >> 2);
            c.V0 = c.V0 - c.A2;
            a.WriteU32(c.V1 + 216u, c.V0);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V0 = (uint)((int)c.T1 >> 2);
            c.V0 = c.V0 - c.A0;
            c.A1 = (uint)((int)c.A1 >> 31);
            a.WriteU32(c.V1 + 220u, c.V0);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 2);
            goto L_800136A8;
        L_80013430:
            c.V0 = c.V1 & 1024u;
            // A0 is set to field 120 before the test because the call on the no-blend path uses
            // it.
            c.A0 = c.T1 + 120u;
            if (c.V0 == 0u) goto L_8001369C;
            // Bit 1024 path: counter 284 is decremented without a zero check, and bit 1024 is
            // cleared when the counter reaches zero.
            c.V0 = a.ReadU32(c.T1 + 284u);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.T1 + 284u, c.V0);
            if (c.V0 != 0u) goto L_8001345C;
            c.V0 = a.ReadU32(c.T1 + 4u);
            c.V1 = 4294966271u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.T1 + 4u, c.V0);
        L_8001345C:
            c.V1 = a.ReadU32(c.S0 - 9188u);
            // Here the weights are swapped and the span is 40: (halfword * k + field * (40 - k)) /
            // 40. As k falls, the result moves from the halfword back toward the field.
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 288u);
            c.V0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A1 = 40u;
            c.A2 = c.LO;
            c.A0 = a.ReadU32(c.V1 + 184u);
            c.V0 = c.A1 - c.V0;
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // Multiplying by 1717986919 (assembled from two halves), taking HI and shifting right
            // by 4 divides by 40. For example, 400 gives HI 160, then 10.
            c.A3 = 1717960704u;
            c.T0 = c.LO;
            c.A3 = c.A3 | 26215u;
            c.A2 = c.A2 + c.T0;
            {
                long product = (int)c.A2 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 290u);
            c.T3 = c.HI;
            c.V0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T2 = c.LO;
            c.A0 = a.ReadU32(c.V1 + 188u);
            c.V0 = c.A1 - c.V0;
            {
                long product = (int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 292u);
            c.T1 = c.LO;
            c.A0 = a.ReadU32(c.V1 + 284u);
            {
                long product = (int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            c.V0 = a.ReadU32(c.V1 + 192u);
            c.A1 = c.A1 - c.A0;
            {
                long product = (int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T5 = c.LO;
            c.A0 = c.T2 + c.T1;
            {
                long product = (int)c.A0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T1 = c.HI;
            c.A1 = c.T0 + c.T5;
            {
                long product = (int)c.A1 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A2 = (uint)((int)c.A2 >> 31);
            c.V0 = (uint)((int)c.T3 >> 4);
            c.V0 = c.V0 - c.A2;
            a.WriteU32(c.V1 + 216u, c.V0);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V0 = (uint)((int)c.T1 >> 4);
            c.V0 = c.V0 - c.A0;
            c.A1 = (uint)((int)c.A1 >> 31);
            a.WriteU32(c.V1 + 220u, c.V0);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 4);
        L_800136A8:
            c.V0 = c.V0 - c.A1;
            a.WriteU32(c.V1 + 224u, c.V0);
            goto L_80013714;
        L_8001369C:
            c.V0 = a.ReadU32(c.T1 + 184u);
            c.V1 = a.ReadU32(c.T1 + 188u);
            c.A1 = a.ReadU32(c.T1 + 192u);
            c.A2 = a.ReadU16(c.T1 + 232u);
            a.WriteU32(c.T1 + 216u, c.V0);
            a.WriteU32(c.T1 + 220u, c.V1);
            a.WriteU32(c.T1 + 224u, c.A1);
            a.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.V0 = a.ReadU16(c.T1 + 236u);
            c.A1 = c.SP + 64u;
            a.WriteU16(c.SP + 66u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.T1 + 240u);
            c.A2 = c.SP + 16u;
            a.WriteU16(c.SP + 68u, (ushort)c.V0);
            c.RA = 2147562064u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = a.ReadU32(c.S0 - 9188u);
            c.V1 = a.ReadU32(c.SP + 16u);
            c.V0 = a.ReadU32(c.A0 + 216u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 216u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 220u);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 220u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 224u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A0 + 224u, c.V0);
        L_80013714:
            c.S0 = 2148466688u;
            c.A1 = a.ReadU32(c.S0 - 9188u);
            c.A0 = c.S4;
            // S4 offsets 20, 24 and 28 receive fields 200, 204 and 208. Then func_800A0C3C is
            // called with S4, the address of field 216, and the block at 2148401152 - 30900.
            c.V0 = a.ReadU32(c.A1 + 200u);
            c.A2 = 2148401152u;
            a.WriteU32(c.S4 + 20u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 204u);
            c.A2 = c.A2 - 30900u;
            a.WriteU32(c.S4 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 208u);
            c.A1 = c.A1 + 216u;
            a.WriteU32(c.S4 + 28u, c.V0);
            c.RA = 2147562180u;
            MediEvil_game.func_800A0C3C(c, m);
            c.A0 = a.ReadU32(c.S0 - 9188u);
            // SP+48 becomes fields 216 to 224 minus S4 offsets 20 to 28, both read after the call.
            c.V1 = a.ReadU32(c.S4 + 20u);
            c.V0 = a.ReadU32(c.A0 + 216u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 48u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 220u);
            c.V1 = a.ReadU32(c.S4 + 24u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 52u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 224u);
            c.V1 = a.ReadU32(c.S4 + 28u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 56u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 & 2048u;
            // Bit 2048 shrinks field 316 by (value + 15) >> 4, a sixteenth rounded up for positive
            // values. 160 becomes 150, and 1 becomes 0, so the value settles at zero.
            if (c.V0 == 0u) goto L_800137F0;
            c.V1 = a.ReadU32(c.A0 + 316u);
            c.V0 = c.V1 + 15u;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 - c.V0;
            goto L_8001390C;
        L_800137F0:
            c.V0 = a.ReadU32(c.A0 + 296u);
            // Fields 296 to 304 hold the previous difference vector, stored further down. While
            // all three are zero, fields 312 and 316 are left unchanged.
            if (c.V0 != 0u) goto L_800138E4;
            c.V0 = a.ReadU32(c.A0 + 300u);
            if (c.V0 != 0u) goto L_800138E4;
            c.V0 = a.ReadU32(c.A0 + 304u);
            if (c.V0 != 0u) goto L_800138E4;
            c.S0 = 2148466688u;
            goto L_80013918;
        L_800138E4:
            c.A0 = c.SP + 48u;
            c.S0 = 2148466688u;
            c.A1 = a.ReadU32(c.S0 - 9188u);
            c.A2 = c.SP + 16u;
            c.A1 = c.A1 + 296u;
            c.RA = 2147562360u;
            // func_800A8898 combines the current vector with the stored previous one into SP+16;
            // only the word at SP+20 is used.
            MediEvil_game.func_800A8898(c, m);
            c.V0 = a.ReadU32(c.SP + 20u);
            c.A0 = a.ReadU32(c.S0 - 9188u);
            // Shifting left 14 then arithmetic right 12 keeps the low 18 bits, sign-extended, and
            // multiplies them by 4, so 100 becomes 400. This target goes to 312, and 316 moves a
            // sixteenth of the way toward it: from 0 toward 400 it gains 25.
            c.V0 = c.V0 << 14;
            c.V1 = a.ReadU32(c.A0 + 316u);
            c.V0 = (uint)((int)c.V0 >> 12);
            a.WriteU32(c.A0 + 312u, c.V0);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
        L_8001390C:
            a.WriteU32(c.A0 + 316u, c.V1);
            c.S0 = 2148466688u;
        L_80013918:
            c.V0 = a.ReadU32(c.S0 - 9188u);
            // A nonzero value at 316 indexes the table by its low 12 bits. The two halfwords are
            // written into the block at base+14884 at offsets 0, 2, 6 and 8 as second, negated
            // first, first, second. func_800A4CFC then gets S4 and that block.
            c.V0 = a.ReadU32(c.V0 + 316u);
            c.A0 = c.S4;
            if (c.V0 == 0u) goto L_800139C0;
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = 2148466688u;
            c.A1 = c.V1 + 14884u;
            c.A3 = (uint)(short)a.ReadU16(c.V0);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V0 = 0u - c.A3;
            a.WriteU16(c.V1 + 14884u, (ushort)c.A2);
            a.WriteU16(c.A1 + 2u, (ushort)c.V0);
            a.WriteU16(c.A1 + 6u, (ushort)c.A3);
            a.WriteU16(c.A1 + 8u, (ushort)c.A2);
            c.RA = 2147562488u;
            MediEvil_game.func_800A4CFC(c, m);
        L_800139C0:
            c.A1 = a.ReadU32(c.S0 - 9188u);
            c.V0 = a.ReadU32(c.SP + 48u);
            // The current difference vector is saved to 296 to 304 for the next call's comparison.
            a.WriteU32(c.A1 + 296u, c.V0);
            c.V0 = a.ReadU32(c.SP + 52u);
            a.WriteU32(c.A1 + 300u, c.V0);
            c.V0 = a.ReadU32(c.SP + 56u);
            a.WriteU32(c.A1 + 304u, c.V0);
            c.V0 = 2148466688u;
            // The record at base-9656 gets S4 offsets 20 and 28 at its offsets 36 and 44.
            c.V1 = a.ReadU32(c.V0 - 9656u);
            c.V0 = a.ReadU32(c.S4 + 20u);
            a.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = a.ReadU32(c.S4 + 28u);
            a.WriteU32(c.V1 + 44u, c.V0);
            c.V0 = 2148466688u;
            // Walks a singly linked list starting at base-8064, with the next pointer at offset 0,
            // stopping at a null link; an empty list skips the loop. A1 still holds the state
            // record throughout.
            c.A0 = a.ReadU32(c.V0 - 8064u);
            c.A3 = 1572864u;
            if (c.A0 == 0u) goto L_80013B28;
            c.A2 = 524288u;
        L_80013A4C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Nodes with neither 0x80000 nor 0x100000 set in their word at 4 are skipped.
            // Otherwise the halfword at 44 moves a sixty-fourth of the way toward field 280, or
            // toward field 280 + 1250 when 0x80000 is clear. With target 1000 and current 360, the
            // step is 640 >> 6 = 10, giving 370.
            c.V1 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.V1 & c.A3;
            if (c.V0 != 0u) goto L_80013A84;
            c.V0 = c.V1 & c.A2;
            goto L_80013AF8;
        L_80013A84:
            c.V0 = c.V1 & c.A2;
            if (c.V0 == 0u) goto L_80013AD0;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 44u);
            c.V1 = a.ReadU32(c.A1 + 280u);
            c.V1 = c.V1 - c.V0;
            goto L_80013AE0;
        L_80013AD0:
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 44u);
            c.V1 = a.ReadU32(c.A1 + 280u);
            c.V0 = c.V0 - 1250u;
            c.V1 = c.V1 - c.V0;
        L_80013AE0:
            c.V0 = a.ReadU16(c.A0 + 44u);
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V0 = c.V0 + c.V1;
            // The sum is truncated to 16 bits on store.
            a.WriteU16(c.A0 + 44u, (ushort)c.V0);
        L_80013AF8:
            c.A0 = a.ReadU32(c.A0);
            if (c.A0 != 0u) goto L_80013A4C;
        L_80013B28:
            c.S0 = 2148466688u;
            c.A0 = a.ReadU32(c.S0 - 9188u);
            // Halfword 248, blended above, is copied to base-4640 and to offset 192 of the record
            // at base-9292. The latter is reread at the end for the GTE write.
            c.V1 = a.ReadU16(c.A0 + 248u);
            c.V0 = 2148466688u;
            a.WriteU16(c.V0 - 4640u, (ushort)c.V1);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9292u);
            c.V0 = a.ReadU16(c.A0 + 248u);
            a.WriteU16(c.V1 + 192u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A0 + 4u);
            c.V0 = 256u;
            // Bits 256 and 8 are tested together. When 256 is set and 8 is clear, 256 is cleared
            // and func_80013D8C is called with 64, 30 and 16384.
            c.V1 = c.A1 & 264u;
            if (c.V1 != c.V0)
            {
                c.V0 = 4294967039u;
                goto L_80013BD0;
            }
            c.V0 = 4294967039u;
            c.V0 = c.A1 & c.V0;
            a.WriteU32(c.A0 + 4u, c.V0);
            c.A0 = 64u;
            c.A1 = 30u;
            c.A2 = 16384u;
            c.RA = 2147562764u;
            func_80013D8C(c, m);
        L_80013BD0:
            c.A3 = a.ReadU32(c.S0 - 9188u);
            // Bit 8 adds a fading offset to S4. Field 652 is the total, 656 the remaining count,
            // 660 and 664 rates, and 644 and 648 amplitudes. A1 is loaded before the test because
            // the table address is built from it.
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.V0 = c.V0 & 8u;
            c.A1 = 2148401152u;
            if (c.V0 == 0u) goto L_80013F8C;
            c.V1 = a.ReadU32(c.A3 + 652u);
            c.A2 = a.ReadU32(c.A3 + 656u);
            c.A0 = a.ReadU32(c.A3 + 660u);
            // Index = (total - remaining) * rate / total, masked to 12 bits. The term is table *
            // amplitude * remaining / total >> 16, so it shrinks linearly. With total 10 and
            // remaining 5, the index is half the rate and the term is half of table * amplitude >>
            // 16.
            c.V0 = c.V1 - c.A2;
            {
                long product = (int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            if (c.V1 == 0u) goto L_80013C28;
            if (c.T0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.T0 / (int)c.V1);
                c.HI = (uint)((int)c.T0 % (int)c.V1);
            }
        L_80013C28:
            c.V0 = c.LO;
            c.A1 = c.A1 + 4576u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.S3 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU32(c.A3 + 644u);
            {
                long product = (int)c.S3 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            {
                long product = (int)c.T0 * (long)(int)c.A2;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            if (c.V1 == 0u) goto L_80013CA8;
            if (c.T0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.T0 / (int)c.V1);
                c.HI = (uint)((int)c.T0 % (int)c.V1);
            }
        L_80013CA8:
            c.V1 = c.LO;
            // The arithmetic shift by 16 keeps the upper part; its low 16 bits are stored as the
            // first halfword.
            c.V1 = (uint)((int)c.V1 >> 16);
            a.WriteU16(c.SP + 64u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A3 + 652u);
            c.A2 = a.ReadU32(c.A3 + 656u);
            c.A0 = a.ReadU32(c.A3 + 664u);
            c.V0 = c.V1 - c.A2;
            {
                long product = (int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            if (c.V1 == 0u) goto L_80013D14;
            if (c.T0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.T0 / (int)c.V1);
                c.HI = (uint)((int)c.T0 % (int)c.V1);
            }
        L_80013D14:
            c.V0 = c.LO;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.S3 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU32(c.A3 + 648u);
            {
                long product = (int)c.S3 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            {
                long product = (int)c.T0 * (long)(int)c.A2;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            if (c.V1 == 0u) goto L_80013D60;
            if (c.T0 == 2147483648u && c.V1 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.T0 / (int)c.V1);
                c.HI = (uint)((int)c.T0 % (int)c.V1);
            }
        L_80013D60:
            c.V1 = c.LO;
            c.A0 = c.S4;
            c.A1 = c.SP + 64u;
            // The triple (first term, second term, 0) goes through func_800A4880 with S4 as its
            // block. The words at SP+16 to +24 are added to S4 offsets 20 to 28.
            a.WriteU16(c.SP + 68u, (ushort)0);
            c.A2 = c.SP + 16u;
            c.V1 = (uint)((int)c.V1 >> 16);
            a.WriteU16(c.SP + 66u, (ushort)c.V1);
            c.RA = 2147563048u;
            MediEvil_game.func_800A4880(c, m);
            c.V0 = a.ReadU32(c.S4 + 20u);
            c.V1 = a.ReadU32(c.SP + 16u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S4 + 20u, c.V0);
            c.V0 = a.ReadU32(c.S4 + 24u);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S4 + 24u, c.V0);
            c.V0 = a.ReadU32(c.S4 + 28u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.A0 = a.ReadU32(c.S0 - 9188u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S4 + 28u, c.V0);
            // The remaining count at 656 drops by one; at zero, bit 8 is cleared and the offset
            // stops.
            c.V0 = a.ReadU32(c.A0 + 656u);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.A0 + 656u, c.V0);
            if (c.V0 != 0u) goto L_80013F8C;
            c.V0 = a.ReadU32(c.A0 + 4u);
            c.V1 = 4294967287u;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 4u, c.V0);
        L_80013F8C:
            c.S0 = 2148466688u;
            // func_800A0B00 receives the record at base-4336. Bit 2 is then set in that record's
            // halfword at 8 before func_800A0480 is called.
            c.A0 = a.ReadU32(c.S0 - 4336u);
            c.RA = 2147563160u;
            MediEvil_game.func_800A0B00(c, m);
            c.V1 = a.ReadU32(c.S0 - 4336u);
            c.V0 = a.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 | 2u;
            a.WriteU16(c.V1 + 8u, (ushort)c.V0);
            c.RA = 2147563188u;
            MediEvil_game.func_800A0480(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9292u);
            c.V0 = a.ReadU16(c.V0 + 192u);
            // GTE control register 26 receives the zero-extended halfword at offset 192 of the
            // record at base-9292.
            ZalriVel.Runtime.Gte.WriteControl(26, c.V0);
            // Restores RA and S0 to S5 from the frame and releases the 136 bytes, so the caller
            // sees those registers unchanged.
            c.RA = a.ReadU32(c.SP + 128u);
            c.S5 = a.ReadU32(c.SP + 124u);
            c.S4 = a.ReadU32(c.SP + 120u);
            c.S3 = a.ReadU32(c.SP + 116u);
            c.S2 = a.ReadU32(c.SP + 112u);
            c.S1 = a.ReadU32(c.SP + 108u);
            c.S0 = a.ReadU32(c.SP + 104u);
            c.SP = c.SP + 136u;
            return;
        }
    }
}
