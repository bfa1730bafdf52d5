/*
 * Expects on entry that V0 points at the candidate word, V1 holds record +4, A1 is the record, A2
 * the entity, S1 is set, and a 56-byte frame with saved registers is in place. These are the
 * register values func_80011260_ac has at that point. It then either switches the record to the
 * candidate and returns 0, or runs the call chosen by record +24 and stores its result there. S0
 * is reloaded with the base because the later labels read base+164 through it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;

using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_ac {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011298_ac(CpuContext ctx, IMemory _mem) {
    var mem = (PSMemory)_mem;

    // A0 becomes the candidate object; it is compared with the record's current object in V1.
    ctx.A0 = mem.ReadU32(ctx.V0);
    ctx.S0 = 528482304;
    if (ctx.V1 != ctx.A0) {
        ctx.V0 = mem.ReadU32(ctx.A2 + 12);
        ctx.V1 = mem.ReadU32(ctx.A0 + 12);
        ctx.V0 = mem.ReadU16(ctx.V0 + 4);
        ctx.V1 = mem.ReadU16(ctx.V1 + 4);
        // The switch happens only if the candidate's halfword at +4 of its +12 object is non-zero
        // and differs from the entity's.
        if (ctx.V0 != ctx.V1 && ctx.V1 != 0u) {
            // Makes the candidate current and copies its words +36, +40 and +44 into record +8,
            // +12 and +16.
            mem.WriteU32(ctx.A1 + 4, ctx.A0);
            ctx.V1 = mem.ReadU32(ctx.A2 + 140);
            ctx.V0 = mem.ReadU32(ctx.V1 + 4);
            ctx.V0 = mem.ReadU32(ctx.V0 + 36);
            mem.WriteU32(ctx.V1 + 8, ctx.V0);
            ctx.V1 = mem.ReadU32(ctx.A2 + 140);
            ctx.V0 = mem.ReadU32(ctx.V1 + 4);
            ctx.V0 = mem.ReadU32(ctx.V0 + 40);
            mem.WriteU32(ctx.V1 + 12, ctx.V0);
            ctx.V1 = mem.ReadU32(ctx.A2 + 140);
            ctx.V0 = mem.ReadU32(ctx.V1 + 4);
            // func_80046D74 receives A0 = 3 and A1 = 1; the method then returns 0.
            ctx.A0 = 3;
            ctx.V0 = mem.ReadU32(ctx.V0 + 44);
            ctx.A1 = 1;
            mem.WriteU32(ctx.V1 + 16, ctx.V0);
            ctx.RA = 0x80011328;
            MediEvil_game.func_80046D74(ctx, mem);
            ctx.V0 = 0;
            goto L_80011530;
        }
    }
    ctx.A2 = mem.ReadU32(ctx.S0 + 164);
    ctx.A3 = mem.ReadU32(ctx.A2 + 140);
    // Zero in record +24 selects the distance test; non-zero selects func_8004A2E0.
    ctx.V0 = mem.ReadU32(ctx.A3 + 24);
    ctx.A0 = 2148401152u; // 0x800E0000
    if (ctx.V0 == 0u) {
        ctx.V1 = mem.ReadU32(ctx.A2 + 12);
        ctx.V0 = mem.ReadU32(ctx.A2 + 36);
        // dx and dz are the entity's words +36 and +44 minus the sign-extended halfwords +20 and
        // +24 of its +12 object. Each square keeps only the low 32 bits. dx = 30 and dz = 40 give
        // 2500.
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.V1 + 20);
        ctx.V0 = ctx.V0 - ctx.A1;
        { var r = (long)(int)ctx.V0 * (long)(int)ctx.V0; ctx.LO = (uint)r; ctx.HI = (uint)(r >> 32); }
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.V1 + 24);
        ctx.V0 = mem.ReadU32(ctx.A2 + 44);
        ctx.A0 = ctx.LO;
        ctx.V0 = ctx.V0 - ctx.V1;
        { var r = (long)(int)ctx.V0 * (long)(int)ctx.V0; ctx.LO = (uint)r; ctx.HI = (uint)(r >> 32); }
        ctx.V0 = mem.ReadU32(ctx.S1 + 116);
        ctx.V1 = ctx.LO;
        ctx.V1 = ctx.A0 + ctx.V1;
        // Only a squared distance above the word at S1+116 (compared unsigned) calls func_8004A184
        // with the vector built at SP+24.
        ctx.V0 = (uint)((ctx.V0 < ctx.V1) ? 1 : 0);
        ctx.A0 = ctx.SP + 24;
        if (ctx.V0 != 0u) {
            mem.WriteU32(ctx.SP + 24u, ctx.A1);
            ctx.V0 = mem.ReadU32(ctx.A2 + 12);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 22);
            mem.WriteU32(ctx.SP + 28u, ctx.V0);
            ctx.V0 = mem.ReadU32(ctx.A2 + 12);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 24);
            mem.WriteU32(ctx.SP + 32u, ctx.V0);
            ctx.A1 = mem.ReadU32(ctx.S1 + 104);
            ctx.A3 = mem.ReadU32(ctx.A2 + 140);
            ctx.A2 = mem.ReadU32(ctx.S1 + 108);
            ctx.A3 = ctx.A3 + 28;
            ctx.RA = 0x80011488;
            MediEvil_game.func_8004A184(ctx, mem);
            goto L_80011520;
        }
        ctx.V0 = mem.ReadU32(ctx.A2 + 104);
        ctx.V0 = ctx.V0 & 128;
        // Flag 128 of entity word +104 chooses func_800A43B8's result over halfword +66 of the
        // object at entity+128.
        if (ctx.V0 != 0u) {
            ctx.RA = 0x800114AC;
            MediEvil_game.func_800A43B8(ctx, mem);
            ctx.V1 = ctx.V0;
            // Remainder of a divide by 4096 that rounds toward zero, so the sign follows the
            // dividend: -5000 gives -904.
            ctx.V0 = (uint)((int)ctx.V0 >> 12);
            if ((int)ctx.V1 < 0) {
                ctx.V0 = ctx.V1 + 4095;
                ctx.V0 = (uint)((int)ctx.V0 >> 12);
            }
            ctx.V0 = ctx.V0 << 12;
            ctx.A1 = ctx.V1 - ctx.V0;
        } else {
            ctx.V0 = mem.ReadU32(ctx.A2 + 128);
            ctx.A1 = mem.ReadU16(ctx.V0 + 66);
        }
        // Sign-extends A1 from 16 bits before func_8004A62C, which also gets the byte at S1+91 and
        // record+28.
        ctx.A1 = ctx.A1 << 16;
        ctx.S0 = 528482304;
        ctx.V0 = mem.ReadU32(ctx.S0 + 164);
        ctx.A1 = (uint)((int)ctx.A1 >> 16);
        ctx.A2 = mem.ReadU32(ctx.V0 + 140);
        ctx.A0 = mem.ReadU8(ctx.S1 + 91);
        ctx.A2 = ctx.A2 + 28;
        ctx.RA = 0x800114FC;
        MediEvil_game.func_8004A62C(ctx, mem);
        goto L_80011520;
    }
    // The stack word at SP+16 = 1 is a fifth argument to func_8004A2E0, along with 0x800E0000 +
    // 4144, the word at S1+112, 0 and record+28.
    ctx.A0 = ctx.A0 + 4144;
    ctx.A2 = 0;
    ctx.V0 = 1;
    mem.WriteU32(ctx.SP + 16u, ctx.V0);
    ctx.A1 = mem.ReadU32(ctx.S1 + 112);
    ctx.A3 = ctx.A3 + 28;
    ctx.RA = 0x80011520;
    MediEvil_game.func_8004A2E0(ctx, mem);
L_80011520:
    ctx.V1 = mem.ReadU32(ctx.S0 + 164);
    ctx.V1 = mem.ReadU32(ctx.V1 + 140);
    // Saves the callee's V0 in record +24; the method returns 0.
    mem.WriteU32(ctx.V1 + 24, ctx.V0);
    ctx.V0 = 0;
L_80011530:
    ctx.RA = mem.ReadU32(ctx.SP + 52);
    ctx.S2 = mem.ReadU32(ctx.SP + 48);
    ctx.S1 = mem.ReadU32(ctx.SP + 44);
    ctx.S0 = mem.ReadU32(ctx.SP + 40);
    ctx.SP = ctx.SP + 56;
}

}
