/*
 * Builds eight 32-byte records in the block returned by func_800A403C(256, 0) and passes each
 * through a chain of game calls. Each pass writes fixed values, computes a position from the pass
 * number, offsets it by three signed halfwords from a shared table, and stores the record pointer
 * and two call results in three parallel 4-byte tables indexed by pass. After the loop, it fills
 * +852 of the object reached through 2148466688 - 9188 from func_80066E28(123, ...) only when that
 * slot holds all-ones. The loop keeps its cursors in saved registers, so all of them plus FP are
 * kept in a 72-byte frame.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800154A0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72u;
        c.A0 = 256u;
        c.A1 = 0u;
        a.WriteU32(c.SP + 68u, c.RA);
        a.WriteU32(c.SP + 64u, c.FP);
        a.WriteU32(c.SP + 60u, c.S7);
        a.WriteU32(c.SP + 56u, c.S6);
        a.WriteU32(c.SP + 52u, c.S5);
        a.WriteU32(c.SP + 48u, c.S4);
        a.WriteU32(c.SP + 44u, c.S3);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.RA = 2147570904u;
        MediEvil_game.func_800A403C(c, m);
        // S3 walks the block 32 bytes per pass, and S2 stays at S3 + 28. S4 counts passes, S6 is
        // 4096, FP is the offset table and S5 is the record-pointer table.
        c.S3 = c.V0;
        c.S4 = 0u;
        c.S6 = 4096u;
        c.V0 = 2147614720u;
        c.FP = c.V0 - 28928u;
        c.V0 = 2147614720u;
        c.S5 = c.V0 - 29996u;
        c.S2 = c.S3 + 28u;
        c.A1 = c.SP + 24u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A2 = c.S3 + 20u;
            // The stack vector at SP + 24 is x = S4 * 128 - 512, y = 128 on odd passes and 0 on
            // even ones, and z = 0; e.g. pass 5 gives (128, 128, 0).
            c.V0 = c.S4 << 7;
            c.V0 = c.V0 - 512u;
            // Record words +0 and +8 get 4096, +4 and +12 get 0, and the halfword at +16 gets
            // 4096.
            a.WriteU32(c.S3, c.S6);
            a.WriteU32(c.S2 - 24u, 0u);
            a.WriteU32(c.S2 - 20u, c.S6);
            a.WriteU32(c.S2 - 16u, 0u);
            a.WriteU16(c.S2 - 12u, (ushort)c.S6);
            a.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.V0 = c.S4 & 1u;
            c.S7 = 2148466688u;
            c.A0 = a.ReadU32(c.S7 - 9188u);
            c.V0 = c.V0 << 7;
            a.WriteU16(c.SP + 26u, (ushort)c.V0);
            a.WriteU16(c.SP + 28u, (ushort)0);
            c.A0 = c.A0 + 120u;
            c.RA = 2147571008u;
            // Called with A0 = object + 120, A1 = the vector and A2 = record + 20. The words at
            // +20, +24 and +28 are then raised by the table's halfwords at FP + 0, 2 and 4.
            MediEvil_game.func_800A4880(c, m);
            c.V0 = 2147614720u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 - 28928u);
            c.V0 = a.ReadU32(c.S2 - 8u);
            // S1 keeps the old pass number times 4 as the table offset, because S4 is incremented
            // before the tables are written.
            c.S1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S2 - 8u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.FP + 2u);
            c.V0 = a.ReadU32(c.S2 - 4u);
            c.S4 = c.S4 + 1u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S2 - 4u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.FP + 4u);
            c.V0 = a.ReadU32(c.S2);
            c.A0 = 142u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S2, c.V0);
            a.WriteU32(c.S5, c.S3);
            c.RA = 2147571080u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.V0;
            c.A1 = 0u;
            c.A2 = 128u;
            c.A3 = c.S3;
            c.RA = 2147571100u;
            // Gets the result of func_800A8648(142), then 0, 128 and the record. Its result is
            // stored for this pass in the table at 2147614720 - 28888 and passed to func_800A26E8
            // and func_800A3980.
            MediEvil_game.func_800A27DC(c, m);
            c.A0 = c.V0;
            c.A2 = 0u;
            c.S2 = c.S2 + 32u;
            c.S3 = c.S3 + 32u;
            c.S5 = c.S5 + 4u;
            c.V0 = 2148466688u;
            c.S0 = 2147614720u;
            c.S0 = c.S0 - 28888u;
            c.A1 = a.ReadU32(c.V0 - 9292u);
            c.S0 = c.S1 + c.S0;
            a.WriteU32(c.S0, c.A0);
            c.RA = 2147571148u;
            MediEvil_game.func_800A26E8(c, m);
            c.A0 = a.ReadU32(c.S0);
            c.A1 = 0u;
            c.RA = 2147571160u;
            MediEvil_game.func_800A3980(c, m);
            c.RA = 2147571168u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 28856u;
            // The result of func_800A43B8 goes to the third table, at 2147614720 - 28856.
            c.S1 = c.S1 + c.V1;
            a.WriteU32(c.S1, c.V0);
            // The loop ends after the pass with S4 = 7, so eight records fill 8 × 32 = 256 bytes
            // of the block.
            c.V0 = (uint)((int)(c.S4) < 8 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.SP + 24u;
        }
        c.A1 = c.SP + 24u;
        c.V0 = a.ReadU32(c.S7 - 9188u);
        c.V1 = a.ReadU32(c.V0 + 852u);
        c.V0 = uint.MaxValue;
        // As with +856, an all-ones value marks the slot as empty; an existing value is left alone
        // and no call is made.
        if (c.V1 != c.V0) {
            c.A0 = 123u;
        } else {
            c.A0 = 123u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147571240u;
            MediEvil_game.func_80066E28(c, m);
            c.V1 = a.ReadU32(c.S7 - 9188u);
            a.WriteU32(c.V1 + 852u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 68u);
        c.FP = a.ReadU32(c.SP + 64u);
        c.S7 = a.ReadU32(c.SP + 60u);
        c.S6 = a.ReadU32(c.SP + 56u);
        c.S5 = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }
}
