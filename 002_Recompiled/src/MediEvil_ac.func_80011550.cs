/*
 * Updates the record at +140 of the entity whose pointer is at base+164, where S1 holds the base.
 * Several conditions lead straight to func_80046D74 with A0 = 1 or 2. When flag 1024 is set,
 * func_80048DB8 can pick a new object for the record, which returns 1. Otherwise record +24
 * selects func_8004A184 or func_8004A2E0, and the result is kept in +24. Every path but the
 * new-object one returns 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;

using ZalriVel.Runtime.Memory;

using Interrupts = ZalriVel.Runtime.Interrupts;
namespace Recompiled;

public static partial class MediEvil_ac {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011550(CpuContext ctx, IMemory _mem) {
    var mem = (PSMemory)_mem;

    // Builds a 40-byte frame holding S0, S1 and RA at +24, +28 and +32; the exit at L_80011704
    // restores them.
    ctx.SP = ctx.SP - 40;
    mem.WriteU32(ctx.SP + 28u, ctx.S1);
    ctx.S1 = 528482304;
    ctx.A3 = mem.ReadU32(ctx.S1 + 164);
    mem.WriteU32(ctx.SP + 32u, ctx.RA);
    mem.WriteU32(ctx.SP + 24u, ctx.S0);
    // V1 holds the entity flags at +104, A0 the object at +144, and S0 the object at +8; the
    // branches below test all three.
    ctx.V1 = mem.ReadU32(ctx.A3 + 104);
    ctx.A0 = mem.ReadU32(ctx.A3 + 144);
    ctx.S0 = mem.ReadU32(ctx.A3 + 8);
    ctx.V0 = ctx.V1 & 256;
    // Flag 256 together with a negative signed halfword at +98 goes straight to func_80046D74(1,
    // 1).
    if (ctx.V0 != 0u) {
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.A3 + 98);
        if ((int)ctx.V0 < 0) goto L_800115B0;
    }
    ctx.A1 = mem.ReadU32(ctx.A3 + 140);
    ctx.V0 = mem.ReadU32(ctx.A1 + 4);
    // A negative signed byte at +54 of the record's current object also takes that exit.
    ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 54);
    if ((int)ctx.V0 >= 0) {
        ctx.V0 = ctx.V1 & 1024;
        goto L_800115C8;
    }
    ctx.V0 = ctx.V1 & 1024;
L_800115B0:
    ctx.A0 = 1;
L_800115B4:
    Interrupts.Poll(ctx, mem);
    ctx.A1 = 1;
    ctx.RA = 0x800115BC;
    MediEvil_game.func_80046D74(ctx, mem);
    ctx.V0 = 0;
    goto L_80011704;
L_800115C8:
    if (ctx.V0 == 0u) {
        ctx.V0 = 1;
    } else {
        ctx.V0 = 1;
        ctx.V1 = mem.ReadU32(ctx.A0 + 4);
        ctx.A0 = 0;
        // The lookup runs only when the +144 object's word +4 equals 1. It gets A0 = 0, A1 =
        // record+40, A2 = entity+16 and A3 = entity+36.
        if (ctx.V1 == ctx.V0) {
            ctx.A1 = ctx.A1 + 40;
            ctx.A2 = ctx.A3 + 16;
            ctx.A3 = ctx.A3 + 36;
            ctx.RA = 0x800115EC;
            MediEvil_game.func_80048DB8(ctx, mem);
            ctx.A0 = mem.ReadU32(ctx.S1 + 164);
            ctx.V1 = mem.ReadU32(ctx.A0 + 140);
            // The lookup result becomes the record's first word. If it is non-zero, its words +36,
            // +40 and +44 go to record +8, +12 and +16.
            mem.WriteU32(ctx.V1, ctx.V0);
            if (ctx.V0 != 0u) {
                ctx.V1 = mem.ReadU32(ctx.A0 + 140);
                ctx.V0 = mem.ReadU32(ctx.V1);
                ctx.V0 = mem.ReadU32(ctx.V0 + 36);
                mem.WriteU32(ctx.V1 + 8, ctx.V0);
                ctx.V1 = mem.ReadU32(ctx.A0 + 140);
                ctx.V0 = mem.ReadU32(ctx.V1);
                ctx.V0 = mem.ReadU32(ctx.V0 + 40);
                mem.WriteU32(ctx.V1 + 12, ctx.V0);
                ctx.V1 = mem.ReadU32(ctx.A0 + 140);
                ctx.V0 = mem.ReadU32(ctx.V1);
                ctx.V0 = mem.ReadU32(ctx.V0 + 44);
                mem.WriteU32(ctx.V1 + 16, ctx.V0);
                ctx.RA = 0x80011654;
                MediEvil_game.func_8004084C(ctx, mem);
                ctx.A0 = ctx.V0;
                ctx.A1 = 1;
                ctx.RA = 0x80011660;
                MediEvil_game.func_80046D74(ctx, mem);
                ctx.V0 = 1;
                goto L_80011704;
            }
        }
    }
    ctx.S1 = 528482304;
    ctx.V0 = mem.ReadU32(ctx.S1 + 164);
    ctx.V1 = mem.ReadU32(ctx.V0 + 140);
    ctx.V0 = mem.ReadU32(ctx.V1 + 24);
    ctx.A3 = ctx.V1 + 28;
    // With record +24 zero, func_8004A184 gets the current object's +36 address, words +104 and
    // +108 of the S0 object, and record+28.
    if (ctx.V0 == 0u) {
        ctx.A1 = mem.ReadU32(ctx.S0 + 104);
        ctx.A0 = mem.ReadU32(ctx.V1 + 4);
        ctx.A2 = mem.ReadU32(ctx.S0 + 108);
        ctx.A0 = ctx.A0 + 36;
        ctx.RA = 0x800116A0;
        MediEvil_game.func_8004A184(ctx, mem);
        ctx.A0 = mem.ReadU32(ctx.S1 + 164);
        ctx.V1 = mem.ReadU32(ctx.A0 + 140);
        mem.WriteU32(ctx.V1 + 24, ctx.V0);
        // A non-zero result returns 0. A zero result calls func_80046D74 with A0 = 2 if flag 512
        // is set, otherwise 1.
        if (ctx.V0 != 0u) goto L_80011700;
        ctx.V0 = mem.ReadU32(ctx.A0 + 104);
        ctx.V0 = ctx.V0 & 512;
        ctx.A0 = 1;
        if (ctx.V0 != 0u) ctx.A0 = 2;
        goto L_800115B4;
    }
    ctx.A0 = mem.ReadU32(ctx.V1 + 4);
    ctx.V0 = 1;
    // The word 1 at SP+16 is func_8004A2E0's fifth argument.
    mem.WriteU32(ctx.SP + 16u, ctx.V0);
    ctx.A1 = mem.ReadU32(ctx.S0 + 112);
    ctx.A2 = mem.ReadU32(ctx.S0 + 108);
    ctx.A0 = ctx.A0 + 36;
    ctx.RA = 0x800116EC;
    MediEvil_game.func_8004A2E0(ctx, mem);
    ctx.V1 = mem.ReadU32(ctx.S1 + 164);
    ctx.A0 = ctx.V0;
    ctx.V1 = mem.ReadU32(ctx.V1 + 140);
    ctx.V0 = 0;
    mem.WriteU32(ctx.V1 + 24, ctx.A0);
    // Both outcomes return 0; the call's result stays in record +24.
    if (ctx.A0 == 0u) goto L_80011704;
L_80011700:
    ctx.V0 = 0;
L_80011704:
    ctx.RA = mem.ReadU32(ctx.SP + 32);
    ctx.S1 = mem.ReadU32(ctx.SP + 28);
    ctx.S0 = mem.ReadU32(ctx.SP + 24);
    ctx.SP = ctx.SP + 40;
}

}
