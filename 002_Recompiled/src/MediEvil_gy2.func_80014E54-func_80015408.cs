/*
 * These routines work on an object whose pointer is the word at offset 164 of a fixed base loaded
 * into S0, and on a target record read through the +1328 field of a global pointer. Arguments go
 * in A0 to A3, results come back in V0, and RA holds the return point for each call. func_80014E54
 * and func_80014F4C_gy2 copy the target's three words at 36, 40 and 44 into the object's +140
 * record, and set a signed halfword at object+98 from a returned value; func_80015130 then tests
 * that halfword's sign to choose a code for func_80046D74. func_80014FF8 compares the squared
 * distance to the target against a threshold and, on a countdown reloaded to 30, fills the next
 * slot of a ring of 40-byte entries through func_8001537C. func_80015408 then advances every live
 * slot. func_80015220_gy2 sets object flags, and func_800152D8 walks a linked list calling
 * func_8004847C on matching nodes.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Memory;

public static partial class MediEvil_gy2 {

/*!
 * @vram 0x80014E54
 * @size 0xf8
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014E54(CpuContext c, IMemory m) {
    // A divide-by-three test picks one of two paths. No frame is pushed here, but RA and S0 are
    // restored from SP+28 and SP+24 and 32 bytes are released, so on entry SP must already point
    // at a 32-byte frame holding those saved values.
    PSMemory memory = (PSMemory)m;
    c.S0 = 528482304u;
    c.A1 = memory.ReadU32(c.S0 + 164u);
    c.V0 = memory.ReadU32(c.A1 + 8u);
    c.V1 = memory.ReadU32(c.V0 + 36u);
    // The two halves form the multiplier 2863311531. The high word of the unsigned product,
    // shifted right once, is floor(V1 / 3): for example V1 = 300 gives 100.
    c.V0 = 2863267840u;
    c.V0 = c.V0 | 43691u;
    ulong prod = (ulong)c.V1 * (ulong)c.V0;
    c.LO = (uint)prod;
    c.HI = (uint)(prod >> 32);
    // The halfword at object+90 is sign-extended but compared unsigned, so a negative value acts
    // as huge and takes the first branch. A value of 40 against a third of 100 takes the copy
    // path.
    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 90u);
    c.T0 = c.HI;
    c.V1 = c.T0 >> 1;
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    if (c.V0 == 0u) {
        // When the halfword is not below the third, only func_80046D74 runs, with A0 = 2 and A1 =
        // 1.
        c.V0 = 2148466688u;
        c.A0 = 2u;
        c.A1 = 1u;
        c.RA = 2147569476u;
        MediEvil_game.func_80046D74(c, m);
    } else {
        c.V0 = 2148466688u;
        // Each of the three words is copied by re-reading both the target pointer and the object's
        // +140 record pointer.
        c.A0 = memory.ReadU32(c.V0 - 9412u);
        c.V0 = memory.ReadU32(c.A0 + 1328u);
        c.V1 = memory.ReadU32(c.A1 + 140u);
        c.V0 = memory.ReadU32(c.V0 + 36u);
        memory.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 1328u);
        c.V1 = memory.ReadU32(c.A1 + 140u);
        c.V0 = memory.ReadU32(c.V0 + 40u);
        // A2 = SP+16 is a stack buffer passed to func_8003B088; its halfword at SP+18 is read back
        // after the call and stored at record+78.
        c.A2 = c.SP + 16u;
        memory.WriteU32(c.V1 + 12u, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 1328u);
        c.V1 = memory.ReadU32(c.A1 + 140u);
        c.V0 = memory.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        memory.WriteU32(c.V1 + 16u, c.V0);
        c.A0 = memory.ReadU32(c.A1 + 140u);
        c.A1 = c.A1 + 36u;
        c.A0 = c.A0 + 8u;
        c.RA = 2147569380u;
        MediEvil_game.func_8003B088(c, m);
        // The object is reloaded through S0 because A1 no longer holds it after the call.
        c.V0 = memory.ReadU32(c.S0 + 164u);
        c.V1 = memory.ReadU32(c.V0 + 140u);
        c.V0 = memory.ReadU16(c.SP + 18u);
        memory.WriteU16(c.V1 + 78u, (ushort)c.V0);
        c.RA = 2147569404u;
        MediEvil_game.func_800A43B8(c, m);
        // The signed multiply by 2290614272|34953, with the high word added back, shifted right by
        // 4 and corrected by the sign bit, gives the quotient truncated toward zero of V0 / 30.
        // Subtracting 30 times that quotient leaves the remainder: for 47, the quotient is 1 and
        // the remainder 17.
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        long producth = (int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)producth;
        c.HI = (uint)(producth >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = c.T0 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V1 = memory.ReadU32(c.S0 + 164u);
        // Adding 90 keeps the timer in 90..119 for a non-negative return. A negative return leaves
        // a remainder in -29..0, which gives 61..90.
        c.V0 = c.V0 + 90u;
        memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
    }
    c.RA = memory.ReadU32(c.SP + 28u);
    c.S0 = memory.ReadU32(c.SP + 24u);
    c.SP = c.SP + 32u;
}


/*!
 * @vram 0x80014F4C
 * @size 0xac
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014F4C_gy2(CpuContext c, IMemory m) {
    // This repeats the copy and remainder steps of func_80014E54, without the divide-by-three
    // test. Here record+78 comes from the halfword at offset 66 of the object's +128 record, and
    // the same 32-byte frame release applies.
    PSMemory memory = (PSMemory)m;
    c.S0 = 528482304u;
    c.V0 = 2148466688u;
    c.A1 = memory.ReadU32(c.V0 - 9412u);
    c.A0 = memory.ReadU32(c.S0 + 164u);
    c.V0 = memory.ReadU32(c.A1 + 1328u);
    c.V1 = memory.ReadU32(c.A0 + 140u);
    c.V0 = memory.ReadU32(c.V0 + 36u);
    memory.WriteU32(c.V1 + 8u, c.V0);
    c.V0 = memory.ReadU32(c.A1 + 1328u);
    c.V1 = memory.ReadU32(c.A0 + 140u);
    c.V0 = memory.ReadU32(c.V0 + 40u);
    memory.WriteU32(c.V1 + 12u, c.V0);
    c.V0 = memory.ReadU32(c.A1 + 1328u);
    c.V1 = memory.ReadU32(c.A0 + 140u);
    c.V0 = memory.ReadU32(c.V0 + 44u);
    memory.WriteU32(c.V1 + 16u, c.V0);
    c.V0 = memory.ReadU32(c.A0 + 128u);
    c.V1 = memory.ReadU32(c.A0 + 140u);
    c.V0 = memory.ReadU16(c.V0 + 66u);
    memory.WriteU16(c.V1 + 78u, (ushort)c.V0);
    c.RA = 2147569580u;
    MediEvil_game.func_800A43B8(c, m);
    c.V1 = 2290614272u;
    c.V1 = c.V1 | 34953u;
    // Example: a return of -7 gives a quotient of 0 and a remainder of -7, so object+98 becomes
    // 23. A return of 47 gives 47.
    long product = (int)c.V0 * (long)(int)c.V1;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.V1 = (uint)((int)c.V0 >> 31);
    c.T0 = c.HI;
    c.A0 = c.T0 + c.V0;
    c.A0 = (uint)((int)c.A0 >> 4);
    c.A0 = c.A0 - c.V1;
    c.V1 = c.A0 << 4;
    c.V1 = c.V1 - c.A0;
    c.V1 = c.V1 << 1;
    c.V0 = c.V0 - c.V1;
    c.V1 = memory.ReadU32(c.S0 + 164u);
    c.V0 = c.V0 + 30u;
    memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
    c.RA = memory.ReadU32(c.SP + 28u);
    c.S0 = memory.ReadU32(c.SP + 24u);
    c.SP = c.SP + 32u;
}


/*!
 * @vram 0x80014FF8
 * @size 0x138
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014FF8(CpuContext c, IMemory m) {
    PSMemory memory = (PSMemory)m;
    // This pushes a 48-byte frame saving S0, S1, S2 and RA. S2 keeps the global base across the
    // calls.
    c.SP = c.SP - 48u;
    memory.WriteU32(c.SP + 40u, c.S2);
    c.S2 = 2148466688u;
    c.A0 = memory.ReadU32(c.S2 - 9412u);
    c.V0 = 528482304u;
    memory.WriteU32(c.SP + 44u, c.RA);
    memory.WriteU32(c.SP + 36u, c.S1);
    memory.WriteU32(c.SP + 32u, c.S0);
    c.V1 = memory.ReadU32(c.A0 + 1328u);
    c.A3 = memory.ReadU32(c.V0 + 164u);
    c.V0 = memory.ReadU32(c.V1 + 36u);
    c.V1 = memory.ReadU32(c.A3 + 36u);
    // The target-minus-object differences at offsets 36, 40 and 44 are kept at SP+16, SP+20 and
    // SP+24. Only LO of each signed square is summed into S1; for example 30, 40 and 50 give 5000.
    c.V0 = c.V0 - c.V1;
    long prod = (int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)prod;
    c.HI = (uint)(prod >> 32);
    // S0 holds the record at object+144, whose halfword +12 is the countdown used below.
    c.S0 = memory.ReadU32(c.A3 + 144u);
    memory.WriteU32(c.SP + 16u, c.V0);
    c.V0 = memory.ReadU32(c.A0 + 1328u);
    c.V1 = memory.ReadU32(c.A3 + 40u);
    c.V0 = memory.ReadU32(c.V0 + 40u);
    c.T0 = c.LO;
    c.V0 = c.V0 - c.V1;
    long producth = (int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)producth;
    c.HI = (uint)(producth >> 32);
    memory.WriteU32(c.SP + 20u, c.V0);
    c.V0 = memory.ReadU32(c.A0 + 1328u);
    c.V1 = memory.ReadU32(c.A3 + 44u);
    c.V0 = memory.ReadU32(c.V0 + 44u);
    c.A2 = c.LO;
    c.V0 = c.V0 - c.V1;
    long producth1 = (int)c.V0 * (long)(int)c.V0;
    c.LO = (uint)producth1;
    c.HI = (uint)(producth1 >> 32);
    memory.WriteU32(c.SP + 24u, c.V0);
    c.A1 = memory.ReadU32(c.A3 + 140u);
    c.A0 = 4u;
    c.A1 = c.A1 + 40u;
    c.V0 = c.T0 + c.A2;
    c.A2 = c.A3 + 16u;
    c.A3 = c.A3 + 36u;
    c.V1 = c.LO;
    c.S1 = c.V0 + c.V1;
    c.RA = 2147569824u;
    MediEvil_game.func_80048DB8(c, m);
    // The trigger holds when the squared distance is below 8100 (a distance under 90), or when
    // func_80048DB8 returned nonzero while bit 64 of the global's +1644 word is set. In that last
    // case V0 is 64 rather than 1.
    if (c.V0 == 0u) {
        c.V0 = (uint)((int)c.S1 < 8100 ? 1 : 0);
    } else {
        c.V0 = (uint)((int)c.S1 < 8100 ? 1 : 0);
        c.V0 = memory.ReadU32(c.S2 - 9412u);
        c.V0 = memory.ReadU32(c.V0 + 1644u);
        c.V0 = c.V0 & 64u;
        if (c.V0 == 0u) {
            c.V0 = (uint)((int)c.S1 < 8100 ? 1 : 0);
        }
    }
    // A0 = 204 is loaded before the test but is used only by the triggered call to func_80048548.
    c.A0 = 204u;
    if (c.V0 != 0u) {
        c.A1 = 1u;
        c.RA = 2147569880u;
        MediEvil_game.func_80048548(c, m);
        c.A0 = 14u;
        c.A1 = 1u;
        c.RA = 2147569892u;
        MediEvil_game.func_80046D74(c, m);
    }
    // The countdown goes below zero when bit 15 is set after the decrement. It is then reloaded
    // with 30, so from a reload the slot call fires on the 31st pass.
    c.V0 = memory.ReadU16(c.S0 + 12u);
    c.V0 = c.V0 - 1u;
    memory.WriteU16(c.S0 + 12u, (ushort)c.V0);
    c.V0 = c.V0 << 16;
    if ((int)c.V0 < 0) {
        c.A0 = memory.ReadU32(c.S0);
        c.A1 = c.S0 + 4u;
        c.RA = 2147569932u;
        // A0 is the word at the record's start and A1 points at three halfwords starting at
        // record+4.
        func_8001537C(c, m);
        c.V0 = 30u;
        memory.WriteU16(c.S0 + 12u, (ushort)c.V0);
    }
    c.RA = memory.ReadU32(c.SP + 44u);
    c.S2 = memory.ReadU32(c.SP + 40u);
    c.S1 = memory.ReadU32(c.SP + 36u);
    c.S0 = memory.ReadU32(c.SP + 32u);
    // V0 = 0 is returned on every path.
    c.V0 = 0u;
    c.SP = c.SP + 48u;
}


/*!
 * @vram 0x80015130
 * @size 0xf0
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015130(CpuContext c, IMemory m) {
    PSMemory memory = (PSMemory)m;
    // switchState joins the paths that end in func_80046D74 with A1 = 1, where A0 carries the
    // chosen code.
    bool switchState = false;
    c.SP = c.SP - 32u;
    memory.WriteU32(c.SP + 24u, c.S0);
    c.S0 = 528482304u;
    c.A0 = memory.ReadU32(c.S0 + 164u);
    memory.WriteU32(c.SP + 28u, c.RA);
    c.V0 = (uint)(short)memory.ReadU16(c.A0 + 98u);
    c.V1 = memory.ReadU32(c.A0 + 8u);
    // A negative timer at object+98 selects code 2 without touching the +140 record.
    if ((int)c.V0 < 0) {
        c.A0 = 2u;
        switchState = true;
    } else {
        c.A0 = memory.ReadU32(c.A0 + 140u);
        c.V0 = memory.ReadU32(c.A0 + 24u);
        // The word at record+24 keeps the last result of func_8004A184 or func_8004A2E0, and a
        // nonzero value selects the func_8004A2E0 path. Both paths write their new result back to
        // record+24.
        if (c.V0 != 0u) {
            c.A3 = c.A0 + 28u;
            c.A0 = memory.ReadU32(c.A0);
            c.V0 = 1025u;
            // The fifth argument, 1025, goes in the stack slot at SP+16. A1 and A2 are the words
            // at offsets 112 and 108 of the object's +8 record.
            memory.WriteU32(c.SP + 16u, c.V0);
            c.A1 = memory.ReadU32(c.V1 + 112u);
            c.A2 = memory.ReadU32(c.V1 + 108u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147570164u;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.A0 = c.V0;
            c.V1 = memory.ReadU32(c.V1 + 140u);
            c.V0 = 0u;
            memory.WriteU32(c.V1 + 24u, c.A0);
        } else {
            c.A3 = c.A0 + 28u;
            c.A1 = memory.ReadU32(c.V1 + 104u);
            c.A0 = memory.ReadU32(c.A0);
            c.A2 = memory.ReadU32(c.V1 + 108u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147570068u;
            MediEvil_game.func_8004A184(c, m);
            c.A0 = memory.ReadU32(c.S0 + 164u);
            c.V1 = memory.ReadU32(c.A0 + 140u);
            memory.WriteU32(c.V1 + 24u, c.V0);
            // A nonzero result ends here with V0 = 0. Only a zero result asks func_8003B218 for a
            // value.
            if (c.V0 != 0u) {
                c.V0 = 0u;
            } else {
                c.A1 = c.A0 + 36u;
                c.V0 = memory.ReadU32(c.A0 + 140u);
                c.V1 = memory.ReadU32(c.A0 + 128u);
                c.A2 = memory.ReadU32(c.V0);
                c.A0 = (uint)(short)memory.ReadU16(c.V1 + 66u);
                c.A2 = c.A2 + 36u;
                c.RA = 2147570116u;
                MediEvil_game.func_8003B218(c, m);
                // The comparison is signed: 300 or any negative result selects code 5, while 600
                // selects 15.
                c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
                c.A0 = 15u;
                if (c.V0 != 0u) {
                    c.A0 = 5u;
                }
                switchState = true;
            }
        }
    }
    if (switchState) {
        Interrupts.Poll(c, m);
        c.A1 = 1u;
        c.RA = 2147570016u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
    }
    c.RA = memory.ReadU32(c.SP + 28u);
    c.S0 = memory.ReadU32(c.SP + 24u);
    c.SP = c.SP + 32u;
}


/*!
 * @vram 0x80015220
 * @size 0xb8
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015220_gy2(CpuContext c, IMemory m) {
    // This pushes a 24-byte frame saving S0 and RA, and returns 0.
    PSMemory memory = (PSMemory)m;
    c.SP = c.SP - 24u;
    memory.WriteU32(c.SP + 16u, c.S0);
    c.S0 = 528482304u;
    c.A2 = memory.ReadU32(c.S0 + 164u);
    memory.WriteU32(c.SP + 20u, c.RA);
    c.V1 = memory.ReadU32(c.A2 + 128u);
    c.V0 = memory.ReadU32(c.V1 + 0u);
    // Bits 1 and 1024 are set in the first word of the object's +128 record on every call.
    c.V0 = c.V0 | 1025u;
    memory.WriteU32(c.V1 + 0u, c.V0);
    c.V0 = memory.ReadU32(c.A2 + 104u);
    // Bit 262144 of object+104 gates the func_8003B088 call, after which bit 512 is also set in
    // that flag word.
    c.V1 = 262144u;
    c.V0 = c.V0 & c.V1;
    if (c.V0 == 0u) {
        c.A0 = c.A2 + 36u;
    } else {
        c.A0 = c.A2 + 36u;
        c.A3 = 0u;
        c.V0 = memory.ReadU32(c.A2 + 140u);
        c.A2 = memory.ReadU32(c.A2 + 128u);
        c.A1 = memory.ReadU32(c.V0 + 0u);
        c.A2 = c.A2 + 8u;
        c.A1 = c.A1 + 36u;
        c.RA = 2147570300u;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = memory.ReadU32(c.S0 + 164u);
        c.V1 = memory.ReadU32(c.V0 + 128u);
        c.V0 = memory.ReadU32(c.V1 + 0u);
        c.V0 = c.V0 | 512u;
        memory.WriteU32(c.V1 + 0u, c.V0);
    }
    c.V0 = memory.ReadU32(c.S0 + 164u);
    c.V0 = memory.ReadU32(c.V0 + 116u);
    // The signed byte at offset 92 of the object's +116 record must equal 16 for func_80046D74(4,
    // 1) to run; A0 = 4 is loaded on both paths.
    c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 92u);
    c.V0 = 16u;
    if (c.V1 != c.V0) {
        c.A0 = 4u;
    } else {
        c.A0 = 4u;
        c.A1 = 1u;
        c.RA = 2147570372u;
        MediEvil_game.func_80046D74(c, m);
    }
    c.RA = memory.ReadU32(c.SP + 20u);
    c.S0 = memory.ReadU32(c.SP + 16u);
    c.V0 = 0u;
    c.SP = c.SP + 24u;
}


/*!
 * @vram 0x800152D8
 * @size 0xa4
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800152D8(CpuContext c, IMemory m) {
    PSMemory memory = (PSMemory)m;
    c.SP = c.SP - 40u;
    c.V0 = 2148466688u;
    memory.WriteU32(c.SP + 16u, c.S0);
    // The list head sits at the global base minus 6012. S0 starts at the head's next link (+4),
    // and S1 keeps the head so the walk ends on returning to it; an empty list does nothing.
    c.S0 = c.V0 - 6012u;
    memory.WriteU32(c.SP + 32u, c.RA);
    memory.WriteU32(c.SP + 28u, c.S3);
    memory.WriteU32(c.SP + 24u, c.S2);
    memory.WriteU32(c.SP + 20u, c.S1);
    c.S0 = memory.ReadU32(c.S0 + 4u);
    c.V0 = c.V0 - 6012u;
    if (c.S0 == c.V0) {
        c.S3 = 528482304u;
    } else {
        c.S3 = 528482304u;
        c.S2 = 18u;
        c.S1 = c.V0;
        do {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.S3 + 164u);
            // The node equal to the object at base+164 is skipped.
            if (c.S0 != c.V0) {
                c.V0 = memory.ReadU32(c.S0 + 12u);
                c.V0 = memory.ReadU16(c.V0 + 4u);
                // A node matches when the halfword at offset 4 of its +12 record equals 18 and its
                // signed byte at +54 is not negative. A match gets func_8004847C(node, 7).
                if (c.V0 == c.S2) {
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.S0 + 54u);
                    if ((int)c.V0 < 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        c.A1 = 7u;
                        c.RA = 2147570512u;
                        MediEvil_game.func_8004847C(c, m);
                    }
                }
            }
            // The next link is read from the same node after any call on it.
            c.S0 = memory.ReadU32(c.S0 + 4u);
        } while (c.S0 != c.S1);
    }
    c.RA = memory.ReadU32(c.SP + 32u);
    c.S3 = memory.ReadU32(c.SP + 28u);
    c.S2 = memory.ReadU32(c.SP + 24u);
    c.S1 = memory.ReadU32(c.SP + 20u);
    c.S0 = memory.ReadU32(c.SP + 16u);
    c.SP = c.SP + 40u;
}


/*!
 * @vram 0x8001537C
 * @size 0x8c
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001537C(CpuContext c, IMemory m) {
    // The ring descriptor D is the word at A0+44. D+32 is the entry array, D+24 the entry count
    // and D+52 the next index.
    PSMemory memory = (PSMemory)m;
    c.A3 = memory.ReadU32(c.A0 + 44u);
    c.V1 = memory.ReadU16(c.A3 + 52u);
    c.A0 = c.V1 + 1u;
    // (index × 4 + index) × 8 is index × 40: index 3 gives byte offset 120.
    c.V0 = c.V1 << 2;
    c.V0 = c.V0 + c.V1;
    c.V1 = memory.ReadU32(c.A3 + 32u);
    c.V0 = c.V0 << 3;
    memory.WriteU16(c.A3 + 52u, (ushort)c.A0);
    c.A2 = c.V1 + c.V0;
    c.V0 = memory.ReadU16(c.A3 + 24u);
    // The stored index wraps to 0 when it reaches the count; with a count of 4, using index 3
    // stores 0.
    c.A0 = c.A0 & 65535u;
    if (c.A0 == c.V0) {
        memory.WriteU16(c.A3 + 52u, (ushort)0);
    }
    // The lifetime from D+30 goes to entry+32, and the age at +36 starts at 0.
    c.V0 = memory.ReadU16(c.A3 + 30u);
    memory.WriteU32(c.A2 + 36u, 0u);
    memory.WriteU32(c.A2 + 32u, c.V0);
    // Each signed halfword from A1 is multiplied by 65536 into +0, +4 and +8; for example 5
    // becomes 327680.
    c.V0 = (uint)(short)memory.ReadU16(c.A1);
    c.V0 = c.V0 << 16;
    memory.WriteU32(c.A2 + 0u, c.V0);
    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 2u);
    c.V0 = c.V0 << 16;
    memory.WriteU32(c.A2 + 4u, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.A1 + 4u);
    // The increments start as 0 at +16, -196608 (-3 × 65536) at +20 and 0 at +24, and
    // func_80015408 adds them to +0, +4 and +8.
    c.V0 = 4294770688u;
    memory.WriteU32(c.A2 + 16u, 0u);
    memory.WriteU32(c.A2 + 20u, c.V0);
    memory.WriteU32(c.A2 + 24u, 0u);
    c.V1 = c.V1 << 16;
    memory.WriteU32(c.A2 + 8u, c.V1);
}


/*!
 * @vram 0x80015408
 * @size 0x1c0
 */
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015408(CpuContext c, IMemory m) {
    PSMemory memory = (PSMemory)m;
    // A0 is the owner. A2 holds the same descriptor D as func_8001537C, T0 walks the entries and
    // A3 holds the count.
    c.A2 = memory.ReadU32(c.A0 + 44u);
    c.T0 = memory.ReadU32(c.A2 + 32u);
    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 26u);
    c.A3 = memory.ReadU16(c.A2 + 24u);
    // A zero D+26 countdown, with bit 4 of D+2 still set from the previous call, sets bit 256 of
    // the owner's halfword +10.
    if (c.V0 == 0u) {
        c.V0 = memory.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0u) {
            c.V0 = memory.ReadU16(c.A0 + 10u);
            c.V0 = c.V0 | 256u;
            memory.WriteU16(c.A0 + 10u, (ushort)c.V0);
        }
    }
    c.V1 = memory.ReadU16(c.A2 + 2u);
    c.V0 = c.V1 & 1u;
    // When bit 0 of D+2 is set, only bit 4 is set and no entry is stepped.
    if (c.V0 == 0u) {
        // Bit 4 is set before the loop and cleared by any entry with a nonzero lifetime, so it
        // survives only when every lifetime was zero.
        c.V0 = c.V1 | 4u;
    } else {
        c.V0 = c.V1 | 4u;
        memory.WriteU16(c.A2 + 2u, (ushort)c.V0);
        return;
    }
    memory.WriteU16(c.A2 + 2u, (ushort)c.V0);
    c.V0 = c.A3;
    if (c.V0 == 0u) {
        c.A3 = c.A3 - 1u;
    } else {
        c.A3 = c.A3 - 1u;
        c.V0 = 2148401152u;
        // T1 is a halfword table at the second global base plus 4576. A1 = entry+24, so -20, -16,
        // -8 and -4 reach +4, +8, +16 and +20.
        c.T1 = c.V0 + 4576u;
        c.A1 = c.T0 + 24u;
        do {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A1 + 8u);
            // An entry whose lifetime at +32 is zero is left unchanged.
            if (c.V0 == 0u) {
                c.V0 = c.V0 - 1u;
            } else {
                c.V0 = c.V0 - 1u;
                memory.WriteU32(c.A1 + 8u, c.V0);
                c.V0 = memory.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 & 65531u;
                memory.WriteU16(c.A2 + 2u, (ushort)c.V0);
                // The age at +36 is incremented before the positions advance: +0 += +16, +4 += +20
                // and +8 += +24.
                c.V0 = memory.ReadU32(c.A1 + 12u);
                c.V1 = memory.ReadU32(c.A1 + 4294967288u);
                c.V0 = c.V0 + 1u;
                memory.WriteU32(c.A1 + 12u, c.V0);
                c.V0 = memory.ReadU32(c.T0 + 0u);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.T0 + 0u, c.V0);
                c.V0 = memory.ReadU32(c.A1 + 4294967276u);
                c.V1 = memory.ReadU32(c.A1 + 4294967292u);
                c.A0 = memory.ReadU32(c.A1 + 0u);
                c.V0 = c.V0 + c.V1;
                c.V1 = memory.ReadU32(c.A1 + 4294967280u);
                memory.WriteU32(c.A1 + 4294967276u, c.V0);
                c.V0 = memory.ReadU32(c.A1 + 12u);
                c.V1 = c.V1 + c.A0;
                // (age << 7) & 16256 is (age mod 128) × 128 bytes into the table, so age 130 gives
                // offset 256. The signed halfword there, times 16, goes to both +16 and +24, since
                // both reads use the same index; +20 is not changed here.
                c.V0 = c.V0 << 7;
                c.V0 = c.V0 & 16256u;
                c.V0 = c.V0 + c.T1;
                memory.WriteU32(c.A1 + 4294967280u, c.V1);
                c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0u);
                c.V0 = memory.ReadU32(c.A1 + 12u);
                c.V1 = c.V1 << 4;
                c.V0 = c.V0 << 7;
                c.V0 = c.V0 & 16256u;
                c.V0 = c.V0 + c.T1;
                memory.WriteU32(c.A1 + 4294967288u, c.V1);
                c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0u);
                c.V0 = c.V0 << 4;
                memory.WriteU32(c.A1 + 0u, c.V0);
            }
            // Entries are 40 bytes apart, and the loop runs exactly count times; a count of 0
            // skips it.
            c.A1 = c.A1 + 40u;
            c.T0 = c.T0 + 40u;
            c.V0 = c.A3;
            if (c.V0 == 0u) {
                break;
            }
            c.A3 = c.A3 - 1u;
        } while (true);
        c.A3 = c.A3 - 1u;
    }
    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 26u);
    c.V1 = memory.ReadU16(c.A2 + 26u);
    // A positive D+26 is decremented, and on reaching zero sets bit 2 of D+2; zero or negative
    // values are left as they are.
    if ((int)c.V0 <= 0) {
        c.V0 = c.V1 - 1u;
        return;
    }
    c.V0 = c.V1 - 1u;
    memory.WriteU16(c.A2 + 26u, (ushort)c.V0);
    c.V0 = c.V0 << 16;
    if (c.V0 == 0u) {
        c.V0 = memory.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 | 2u;
        memory.WriteU16(c.A2 + 2u, (ushort)c.V0);
    }
}
} // partial class
