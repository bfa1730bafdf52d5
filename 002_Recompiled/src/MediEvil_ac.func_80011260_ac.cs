/*
 * Decides what the current entity does next using the record at offset 140 of the entity whose
 * pointer is stored at base+164. When the word at S2+4 is 1, it stores A1 at A2 and refreshes the
 * record from its first word. Otherwise it may switch the record's current object to a candidate
 * and return early. If it does not switch, record word +24 chooses which call runs: func_8004A184,
 * func_8004A62C or func_8004A2E0. That call's result is written back into +24.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;

using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_ac {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011260_ac(CpuContext ctx, IMemory _mem) {
    var mem = (PSMemory)_mem;

    ctx.V0 = 528482304;
    ctx.V1 = mem.ReadU32(ctx.S2 + 4);
    ctx.V0 = 1;
    if (ctx.V1 == ctx.V0) {
        // Stores A1 at address A2, then falls through to the block below that refreshes the record
        // from its first word.
        mem.WriteU32(ctx.A2, ctx.A1);
    } else {
        ctx.V0 = 528482304;
        // Loads the entity pointer from base+164 and its record at +140; the rest of the method
        // reads and writes through these two.
        ctx.A2 = mem.ReadU32(ctx.V0 + 164);
        ctx.A1 = mem.ReadU32(ctx.A2 + 140);
        ctx.V0 = mem.ReadU32(ctx.A1 + 72);
        ctx.V1 = mem.ReadU32(ctx.A1 + 4);
        ctx.A0 = mem.ReadU32(ctx.V0);
        // S0 must hold the base before the jump, because L_800113E0 and L_80011520 both read
        // base+164 through S0.
        ctx.S0 = 528482304;
        if (ctx.V1 == ctx.A0) goto L_800113E0;
        ctx.V0 = mem.ReadU32(ctx.A2 + 12);
        ctx.V1 = mem.ReadU32(ctx.A0 + 12);
        ctx.V0 = mem.ReadU16(ctx.V0 + 4);
        ctx.V1 = mem.ReadU16(ctx.V1 + 4);
        // Switching happens only if the candidate's halfword at +4 (through its +12 pointer)
        // differs from the entity's and is non-zero. For example, 5 against 5, or a candidate
        // value of 0, keeps the current object.
        if (ctx.V0 == ctx.V1 || ctx.V1 == 0u) goto L_800113E0;
        // Makes the candidate the record's current object, copies its words +36, +40 and +44 into
        // record +8, +12 and +16, then calls func_80046D74 with A0 = 3 and A1 = 1.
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
        ctx.A0 = 3;
        ctx.V0 = mem.ReadU32(ctx.V0 + 44);
        ctx.A1 = 1;
        mem.WriteU32(ctx.V1 + 16, ctx.V0);
        ctx.RA = 0x80011328;
        MediEvil_game.func_80046D74(ctx, mem);
        ctx.V0 = 0;
        goto L_80011530;
    }
    // Copies words +36, +40 and +44 of the object named by the record's first word into record +8,
    // +12 and +16.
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
    ctx.RA = 0x800113C8;
    MediEvil_game.func_8004084C(ctx, mem);
    // The result of func_8004084C becomes A0 for func_80046D74; this path returns 1, and every
    // other path returns 0.
    ctx.A0 = ctx.V0;
    ctx.A1 = 1;
    ctx.RA = 0x800113D4;
    MediEvil_game.func_80046D74(ctx, mem);
    ctx.V0 = 1;
    goto L_80011530;
L_800113E0:
    ctx.A2 = mem.ReadU32(ctx.S0 + 164);
    ctx.A3 = mem.ReadU32(ctx.A2 + 140);
    ctx.V0 = mem.ReadU32(ctx.A3 + 24);
    ctx.A0 = 2148401152u; // 0x800E0000
    if (ctx.V0 == 0u) {
        ctx.V1 = mem.ReadU32(ctx.A2 + 12);
        ctx.V0 = mem.ReadU32(ctx.A2 + 36);
        // Squared horizontal distance from the entity's words +36 and +44 to the sign-extended
        // halfwords +20 and +24 of its +12 object. Each product keeps only its low 32 bits in LO.
        // Example: dx = 300 and dz = 400 give 90000 + 160000 = 250000.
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
        // Unsigned compare with the word at S1+116; only a sum above it takes the func_8004A184
        // branch.
        ctx.V0 = (uint)((ctx.V0 < ctx.V1) ? 1 : 0);
        ctx.A0 = ctx.SP + 24;
        if (ctx.V0 != 0u) {
            // Builds three words at SP+24 from halfwords +20, +22 and +24 of the entity's +12
            // object; A0 already points there.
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
        // Inside the limit, A1 comes from func_800A43B8 when flag 128 of entity word +104 is set,
        // otherwise from halfword +66 of the object at entity+128.
        ctx.V0 = mem.ReadU32(ctx.A2 + 104);
        ctx.V0 = ctx.V0 & 128;
        if (ctx.V0 != 0u) {
            ctx.RA = 0x800114AC;
            MediEvil_game.func_800A43B8(ctx, mem);
            ctx.V1 = ctx.V0;
            // Signed division by 4096 that rounds toward zero, since 4095 is added first for
            // negatives. The remainder keeps the dividend's sign: 5000 gives 904, and -5000 gives
            // -904.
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
        // The left then right shift by 16 sign-extends A1 from its low halfword, so 0xFFFF becomes
        // -1.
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
    // With record +24 non-zero, func_8004A2E0 gets A0 = 0x800E0000 + 4144, A1 = the word at
    // S1+112, A2 = 0, A3 = record+28, and 1 as a stack argument at SP+16.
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
    // Whatever the chosen callee returned becomes record +24, so a zero result sends the next call
    // back to the distance test.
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
