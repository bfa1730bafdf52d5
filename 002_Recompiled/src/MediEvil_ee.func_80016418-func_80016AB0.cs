/*
 * Handlers for one game object that pass values the way the game's own routines do: arguments in
 * A0–A3, results in V0, and S0, S1 and RA saved in a stack frame on entry and restored before
 * returning. Most of them start from the record pointer stored at 528482304+164 and its field
 * +144, a second record that holds counters at +36, +96, +128 and +136 and flag bits at +126.
 * Several pick their behaviour from a selector byte read through record+12 and then +6, and only
 * the values 0 and 1 get special handling. func_80016698_ee writes a total at 2148466688+5904 that
 * func_80016778 later compares against 801 and 1401. func_80016980 and func_80016A40_ee move the
 * halfword at +128 down or up by 256 between 0 and 4096, and func_800165A0 through
 * func_800165F4_ee repeat the switch arms of func_80016550.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_ee {
/// <summary>
/// Builds a 56-byte frame with S0 at +40, S1 at +44 and RA at +48, calls three helpers on the +144
/// record (held in S1), and finishes with func_8003C344, which gets four register arguments and six
/// stack arguments.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016418(CpuContext c, IMemory m) {
    c.SP = (uint)(c.SP - 56);
    ((PSMemory)m).WriteU32(c.SP + 40, c.S0);
    c.S0 = 528482304;
    // The +144 record is fetched before func_80047FC8 runs, so S1 keeps the pointer from before
    // that call even if the call changes it.
    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 164);
    ((PSMemory)m).WriteU32(c.SP + 48, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 44, c.S1);
    c.S1 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.RA = 2147574844;
    MediEvil_game.func_80047FC8(c,m);
    // V0 and V1 do not survive calls, so the selector byte is read again from the record chain
    // after each call.
    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 164);
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 12);
    c.V1 = ((PSMemory)m).ReadU8(c.V0 + 6);
    c.V0 = 1;
    c.A0 = c.S1 + 40;
    // Selector 0 passes A2 = 0 and selector 1 passes A2 = 7. Any other selector skips
    // func_80015C2C entirely.
    if (c.V1 == 0 || c.V1 == c.V0) {
        c.A1 = 2147614720;
        c.A1 = c.A1 - 10616;
        c.A2 = (c.V1 == 0) ? 0u : 7u;
        c.RA = 2147574932;
        func_80015C2C(c,m);
    }
    c.A0 = c.S1;
    c.RA = 2147574940;
    func_80016BB0(c,m);
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 12);
    c.V1 = ((PSMemory)m).ReadU8(c.V0 + 6);
    c.V0 = 1;
    if (c.V1 == 0 || c.V1 == c.V0) {
        if (c.V1 != 0) {
            c.V0 = 528482304;
        }
        // The same selector test chooses the func_80046D74 argument: 13 for selector 0 and 21 for
        // selector 1, always with A1 = 1.
        c.A0 = (c.V1 == 0) ? 13u : 21u;
        c.A1 = 1;
        c.RA = 2147575012;
        MediEvil_game.func_80046D74(c,m);
    }
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    // V1 is the record at +8 of the main record. The fields copied from it fill stack slots SP+16
    // to SP+32, and S1 fills SP+36, after the 16 bytes reserved for A0–A3.
    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 8);
    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 100);
    ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
    // These halfwords are sign-extended, so 0xFFFF reaches the callee as -1 and not as 65535.
    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 94);
    c.A0 = 388;
    ((PSMemory)m).WriteU32(c.SP + 20, c.V0);
    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 96);
    c.A1 = 32;
    ((PSMemory)m).WriteU32(c.SP + 24, c.V0);
    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 98);
    c.A2 = 0;
    ((PSMemory)m).WriteU32(c.SP + 28, c.V0);
    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 90);
    c.A3 = c.A2;
    ((PSMemory)m).WriteU32(c.SP + 36, c.S1);
    ((PSMemory)m).WriteU32(c.SP + 32, c.V0);
    c.RA = 2147575100;
    MediEvil_game.func_8003C344(c,m);
    // The three saved registers are restored from the same offsets they were written to, and then
    // the 56-byte frame is released.
    c.RA = ((PSMemory)m).ReadU32(c.SP + 48);
    c.S1 = ((PSMemory)m).ReadU32(c.SP + 44);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 40);
    c.SP = (uint)(c.SP + 56);
    return;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016550(CpuContext c, IMemory m) {
    // Dispatches on the signed byte at record+92 through a 12-entry word table at 2147549184+248.
    c.V0 = 528482304;
    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 20, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 92);
    c.S0 = ((PSMemory)m).ReadU32(c.V1 + 144);
    // Subtracting 13 and sign-extending the low 8 bits maps bytes 13–24 to indexes 0–11. For
    // example, byte 15 gives index 2 and reads the table word at +248+8. Byte 5 gives -8, which
    // compares as a huge unsigned value and so fails the < 12 test and skips the table.
    c.V0 = (uint)(c.V0 - 13);
    c.V0 = (uint)(c.V0 << 24);
    c.A0 = (uint)((int)c.V0 >> 24);
    c.V0 = (uint)((c.A0 < 12) ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = 2147549184;
    } else {
        c.V0 = 2147549184;
        c.V0 = (uint)(c.V0 + 248);
        c.V1 = c.A0 << 2;
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = ((PSMemory)m).ReadU32(c.V1);
        // The word loaded from the table is matched against known values. Each arm below has a
        // matching standalone method further down.
        switch (c.V0) {
            case 2147575200:
                c.RA = 2147575208;
                MediEvil_game.func_800A43B8(c,m);
                c.V1 = ((PSMemory)m).ReadU16(c.S0 + 126);
                // Only the low 7 bits of func_800A43B8's result are kept, so the value stored at
                // +36 is in the range 0–127.
                c.V0 = (uint)(c.V0 & 127);
                ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
                c.V1 = (uint)(c.V1 | 1);
                ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V1);
                break;
            case 2147575232:
                c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
                c.V1 = 65536;
                ((PSMemory)m).WriteU32(c.S0 + 136, c.V1);
                c.V0 = (uint)(c.V0 | 1);
                ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
                break;
            case 2147575248:
                c.A0 = 136;
                c.A1 = 1;
                c.RA = 2147575260;
                MediEvil_game.func_80048548(c,m);
                c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
                // Masking with 65534 clears only bit 0 of the +126 flags. Setting that bit is done
                // by ORing with 1 in the other arms.
                c.V0 = (uint)(c.V0 & 65534);
                ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
                break;
            case 2147575260:
                c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
                c.V0 = (uint)(c.V0 & 65534);
                ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
                break;
            case 2147575272:
                c.V0 = 69;
                ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
                break;
            case 2147575284:
                c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
                c.V0 = (uint)(c.V0 | 1);
                ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
                break;
            case 2147575300:
                break;
            default:
                // A table word not listed above is run through the dispatcher, and the method
                // returns straight away without using the restore code below.
                Dispatcher.Call(c, m, c.V0);
                return;
        }
    }
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Body of the first switch arm of func_80016550. It relies on a 24-byte frame already holding RA
/// at SP+20 and S0 at SP+16, with S0 pointing at the +144 record, because it restores and pops that
/// frame itself.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800165A0(CpuContext c, IMemory m) {
    c.RA = 2147575208;
    MediEvil_game.func_800A43B8(c,m);
    c.V1 = ((PSMemory)m).ReadU16(c.S0 + 126);
    c.V0 = (uint)(c.V0 & 127);
    ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
    c.V1 = (uint)(c.V1 | 1);
    ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V1);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Same frame contract as func_800165A0. It sets the +136 counter to 65536 and sets bit 0 of the
/// +126 flags.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800165C0(CpuContext c, IMemory m) {
    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
    c.V1 = 65536;
    ((PSMemory)m).WriteU32(c.S0 + 136, c.V1);
    c.V0 = (uint)(c.V0 | 1);
    ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Same frame contract. It calls func_80048548(136, 1), the call func_80016AB0 also makes, and then
/// clears bit 0 of the +126 flags.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800165D0(CpuContext c, IMemory m) {
    c.A0 = 136;
    c.A1 = 1;
    c.RA = 2147575260;
    MediEvil_game.func_80048548(c,m);
    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
    c.V0 = (uint)(c.V0 & 65534);
    ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Same frame contract. It only stores 69 in the +36 field.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800165E8_ee(CpuContext c, IMemory m) {
    c.V0 = 69;
    ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Same frame contract. It only sets bit 0 of the +126 flags.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800165F4_ee(CpuContext c, IMemory m) {
    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 126);
    c.V0 = (uint)(c.V0 | 1);
    ((PSMemory)m).WriteU16(c.S0 + 126, (ushort)c.V0);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// When bit 0x20 of the word at record+76 is set, it records which selector was active by writing
/// to one of two adjacent bytes. After that it always runs func_8001702C and then func_8003C3F4 on
/// the +144 record.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016614(CpuContext c, IMemory m) {
    c.V0 = 528482304;
    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 20, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 76);
    c.S0 = ((PSMemory)m).ReadU32(c.V1 + 144);
    c.V0 = (uint)(c.V0 & 32);
    if (c.V0 != 0) {
        c.V0 = ((PSMemory)m).ReadU32(c.V1 + 12);
        c.V1 = ((PSMemory)m).ReadU8(c.V0 + 6);
        // Selector 0 writes 1 to the byte at 2148466688-5823, and selector 1 writes its own value,
        // also 1, to the next byte at -5822. Other selectors write nothing.
        if (c.V1 == 0) {
            c.V0 = 1;
            c.V1 = 2148466688;
            c.V0 = 1;
            ((PSMemory)m).WriteU8(c.V1 - 5823, (byte)c.V0);
        } else {
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = 2148466688;
                ((PSMemory)m).WriteU8(c.V0 - 5822, (byte)c.V1);
            } else {
                c.V0 = 2148466688;
            }
        }
    }
    c.A0 = c.S0;
    c.RA = 2147575424;
    func_8001702C(c,m);
    c.A0 = c.S0;
    c.RA = 2147575432;
    MediEvil_game.func_8003C3F4(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// S0 points at a block loaded from 2148466688-5768. Slots +16 and +18 in that block hold one
/// halfword per selector, taken from record+90.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016698_ee(CpuContext c, IMemory m) {
    c.SP = (uint)(c.SP - 32);
    ((PSMemory)m).WriteU32(c.SP + 20, c.S1);
    c.S1 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.S1 + 164);
    ((PSMemory)m).WriteU32(c.SP + 24, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.V1 = 2148466688;
    c.A0 = ((PSMemory)m).ReadU32(c.V0 + 180);
    c.S0 = ((PSMemory)m).ReadU32(c.V1 - 5768);
    // func_8008DE58 runs only when the +144 record's field +180 is nonzero, and that value is
    // passed as A0.
    if (c.A0 != 0) {
        c.RA = 2147575504;
        MediEvil_game.func_8008DE58(c,m);
    }
    // The record is loaded again into A0 after the optional call, and A0 is the base used by all
    // later reads.
    c.A0 = ((PSMemory)m).ReadU32(c.S1 + 164);
    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 12);
    c.V0 = ((PSMemory)m).ReadU8(c.V0 + 6);
    c.V1 = ((PSMemory)m).ReadU16(c.A0 + 90);
    // The selector is doubled to form a halfword index, so selector 0 stores at block+16 and
    // selector 1 stores at block+18.
    c.V0 = c.V0 << 1;
    c.V0 = (uint)(c.S0 + c.V0);
    ((PSMemory)m).WriteU16(c.V0 + 16, (ushort)c.V1);
    c.A1 = ((PSMemory)m).ReadU32(c.S0 + 20);
    c.V0 = 1;
    // The totals below are written only when block+20 equals 1 and the signed byte at record+92 is
    // not 11. Otherwise nothing more is written.
    if (c.A1 != c.V0) {
        c.V0 = 11;
    } else {
        c.V0 = 11;
        c.V1 = (uint)(sbyte)((PSMemory)m).ReadU8(c.A0 + 92);
        if (c.V1 != c.V0) {
            c.V0 = 2148466688;
            c.A2 = 0;
            ((PSMemory)m).WriteU32(c.V0 + 5900, c.A1);
            // A negative slot counts as 0 in the sum. For example, slots 300 and -1 store a total
            // of 300 at 5904, the value func_80016778 tests against 801 and 1401.
            c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.S0 + 16);
            if ((int)c.V1 >= 0) {
                c.A1 = c.V0 + 5900;
                c.A2 = c.V1;
            } else {
                c.A1 = c.V0 + 5900;
            }
            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S0 + 18);
            if ((int)c.V0 >= 0) {
                c.V1 = c.A2;
                c.V1 = (uint)(c.V1 + c.V0);
            } else {
                c.V1 = c.A2;
            }
            ((PSMemory)m).WriteU32(c.A1 + 4, c.V1);
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 8);
            c.V0 = ((PSMemory)m).ReadU32(c.V0 + 36);
            c.V1 = 4350;
            ((PSMemory)m).WriteU16(c.A1 + 20, (ushort)c.V1);
            // Doubles the word found at +36 of the record at +8 before storing it at +5916.
            c.V0 = c.V0 << 1;
            ((PSMemory)m).WriteU32(c.A1 + 16, c.V0);
        } else {
            c.V0 = 2148466688;
        }
    }
    c.RA = ((PSMemory)m).ReadU32(c.SP + 24);
    c.S1 = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
}


/// <summary>
/// Runs the dispatched routine on +144 record+40, sets or counts down the fields at +96 and +36
/// depending on several flags, and always ends with func_8003F4EC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016778(CpuContext c, IMemory m) {
    c.SP = (uint)(c.SP - 32);
    ((PSMemory)m).WriteU32(c.SP + 20, c.S1);
    c.S1 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.S1 + 164);
    ((PSMemory)m).WriteU32(c.SP + 24, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.A0 = (uint)(c.S0 + 40);
    c.RA = 2147575708;
    Dispatcher.Call(c, m, 2147573992);
    c.V0 = 2148466688;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 - 9412);
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 1328);
    c.V0 = (uint)(sbyte)((PSMemory)m).ReadU8(c.V0 + 54);
    // The signed byte at +54, reached through the pointer chain at 2148466688-9412 and +1328, or a
    // zero byte at -5821, clears +96 and skips the countdown.
    if ((int)c.V0 < 0) {
        c.V0 = 2148466688;
        ((PSMemory)m).WriteU32(c.S0 + 96, 0);
    } else {
        c.V0 = 2148466688;
        c.V0 = ((PSMemory)m).ReadU8(c.V0 - 5821);
        if (c.V0 == 0) {
            ((PSMemory)m).WriteU32(c.S0 + 96, 0);
        } else {
            c.V0 = ((PSMemory)m).ReadU32(c.S1 + 164);
            c.V0 = ((PSMemory)m).ReadU32(c.V0 + 12);
            c.V0 = ((PSMemory)m).ReadU8(c.V0 + 6);
            // A nonzero selector always counts down. Selector 0 counts down only when the total at
            // 5904 is 1401 or more.
            bool countDown;
            if (c.V0 != 0) {
                c.V0 = 2148466688;
                countDown = true;
            } else {
                c.V0 = 2148466688;
                c.V1 = ((PSMemory)m).ReadU32(c.V0 + 5904);
                c.V0 = (uint)((((int)c.V1 < 1401) ? 1 : 0));
                countDown = c.V0 == 0;
                // With selector 0 and a total below 801, +96 becomes 6. With a total from 801 to
                // 1400, +96 is given a value from 1 to 4 only if it is still 0, so a value already
                // set is kept.
                c.V0 = (uint)((((int)c.V1 < 801) ? 1 : 0));
                if (!countDown) {
                    if (c.V0 != 0) {
                        c.V0 = 6;
                        ((PSMemory)m).WriteU32(c.S0 + 96, c.V0);
                    } else {
                        c.V0 = 6;
                        c.V0 = ((PSMemory)m).ReadU32(c.S0 + 96);
                        if (c.V0 == 0) {
                            c.RA = 2147575844;
                            MediEvil_game.func_800A43B8(c,m);
                            c.V0 = (uint)(c.V0 & 3);
                            c.V0 = (uint)(c.V0 + 1);
                            ((PSMemory)m).WriteU32(c.S0 + 96, c.V0);
                        }
                    }
                }
            }
            if (countDown) {
                // The +36 counter drops by one on each call. When it was already 0, the stored
                // value wraps to 0xFFFFFFFF until it is reloaded just below.
                c.V0 = ((PSMemory)m).ReadU32(c.S0 + 36);
                c.V1 = c.V0;
                c.V0 = c.V0 - 1;
                if (c.V1 != 0) {
                    ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
                } else {
                    ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
                    // After func_80046D74(22, 1) runs, the counter is reloaded with a value from 0
                    // to 63, so the next trigger comes after that many further calls.
                    c.A0 = 22;
                    c.A1 = 1;
                    c.RA = 2147575904;
                    MediEvil_game.func_80046D74(c,m);
                    c.RA = 2147575912;
                    MediEvil_game.func_800A43B8(c,m);
                    c.V0 = (uint)(c.V0 & 63);
                    ((PSMemory)m).WriteU32(c.S0 + 36, c.V0);
                }
            }
        }
    }
    c.RA = 2147575936;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 24);
    c.S1 = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
}


/// <summary>
/// Only RA is saved, at SP+16, because S0 and S1 are never changed. It runs the same dispatched
/// routine on +144 record+40 and then func_8003F4EC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016894_ee(CpuContext c, IMemory m) {
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 16, c.RA);
    c.A0 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.A0 = (uint)(c.A0 + 40);
    c.RA = 2147575984;
    Dispatcher.Call(c, m, 2147573992);
    c.RA = 2147575992;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800168C8(CpuContext c, IMemory m) {
    c.SP = (uint)(c.SP - 32);
    ((PSMemory)m).WriteU32(c.SP + 20, c.S1);
    c.S1 = 528482304;
    c.V0 = 2148466688;
    c.V1 = ((PSMemory)m).ReadU32(c.S1 + 164);
    c.V0 = ((PSMemory)m).ReadU32(c.V0 - 9412);
    c.A3 = 0;
    ((PSMemory)m).WriteU32(c.SP + 24, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    // Passes record+36, field +1328 of the pointer at 2148466688-9412 plus 36, the pointer at
    // record+128 plus 64, and A3 = 0 to func_8003B088.
    c.A0 = (uint)(c.V1 + 36);
    c.A1 = ((PSMemory)m).ReadU32(c.V0 + 1328);
    c.A2 = ((PSMemory)m).ReadU32(c.V1 + 128);
    c.S0 = ((PSMemory)m).ReadU32(c.V1 + 144);
    c.A1 = (uint)(c.A1 + 36);
    c.A2 = (uint)(c.A2 + 64);
    c.RA = 2147576072;
    MediEvil_game.func_8003B088(c,m);
    // The record is reloaded because A1 does not survive the previous call. Here the record+128
    // pointer plus 64 is passed first and record+16 second.
    c.A1 = ((PSMemory)m).ReadU32(c.S1 + 164);
    c.A0 = ((PSMemory)m).ReadU32(c.A1 + 128);
    c.A1 = (uint)(c.A1 + 16);
    c.A0 = (uint)(c.A0 + 64);
    c.RA = 2147576096;
    MediEvil_game.func_800A7C4C(c,m);
    c.RA = 2147576104;
    func_80016C54(c,m);
    // Adds one to the +136 counter on each call, counting up from the 65536 that the +126 handlers
    // store.
    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 136);
    c.V0 = (uint)(c.V0 + 1);
    ((PSMemory)m).WriteU32(c.S0 + 136, c.V0);
    c.V0 = 2148466688;
    c.V1 = ((PSMemory)m).ReadU8(c.V0 - 5825);
    c.V0 = 5;
    // Unless the byte at 2148466688-5825 is 5, bit 262144 of the word at record+84 is set. ORing
    // keeps the other bits unchanged.
    if (c.V1 == c.V0) {
        c.A0 = 262144;
    } else {
        c.A0 = 262144;
        c.V0 = ((PSMemory)m).ReadU32(c.S1 + 164);
        c.V1 = ((PSMemory)m).ReadU32(c.V0 + 84);
        c.V1 = (uint)(c.V1 | c.A0);
        ((PSMemory)m).WriteU32(c.V0 + 84, c.V1);
    }
    c.RA = 2147576172;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 24);
    c.S1 = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016980(CpuContext c, IMemory m) {
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 20, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    // Steps the halfword at +128 down by 256 on each call. For example, 600 becomes 344, then 88,
    // and then is clamped to 0.
    c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.V1 = ((PSMemory)m).ReadU16(c.S0 + 128);
    c.V0 = (uint)(((c.V1 < 256) ? 1 : 0));
    // When the value is below 256 it is clamped to 0, and func_80016AB0 and then func_80046D74(24,
    // 1) run. This happens on every later call as well, because 0 stays below 256.
    if (c.V0 != 0) {
        c.V0 = (uint)(c.V1 - 256);
        ((PSMemory)m).WriteU16(c.S0 + 128, (ushort)0);
        c.RA = 2147576248;
        func_80016AB0(c,m);
        c.A0 = 24;
        c.A1 = 1;
        c.RA = 2147576260;
        MediEvil_game.func_80046D74(c,m);
    } else {
        c.V0 = (uint)(c.V1 - 256);
        ((PSMemory)m).WriteU16(c.S0 + 128, (ushort)c.V0);
    }
    c.A0 = (uint)(c.S0 + 40);
    c.RA = 2147576280;
    Dispatcher.Call(c, m, 2147573992);
    c.RA = 2147576288;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Decrements the word at +36 of the +144 record and compares the result as signed. For example, 1
/// becomes 0, which calls func_80046D74(23, 1).
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800169F0(CpuContext c, IMemory m) {
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 16, c.RA);
    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 36);
    c.V0 = (uint)(c.V0 - 1);
    // The decremented value is stored on both paths, so each call with a result of zero or less
    // triggers the call again and keeps going negative.
    if ((int)c.V0 > 0) {
        ((PSMemory)m).WriteU32(c.V1 + 36, c.V0);
    } else {
        ((PSMemory)m).WriteU32(c.V1 + 36, c.V0);
        c.A0 = 23;
        c.A1 = 1;
        c.RA = 2147576360;
        MediEvil_game.func_80046D74(c,m);
    }
    c.RA = 2147576368;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// The counterpart of func_80016980: it steps +128 up by 256 until it reaches 4096.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016A40_ee(CpuContext c, IMemory m) {
    c.V0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 24);
    ((PSMemory)m).WriteU32(c.SP + 20, c.RA);
    ((PSMemory)m).WriteU32(c.SP + 16, c.S0);
    c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.V1 = ((PSMemory)m).ReadU16(c.S0 + 128);
    c.V0 = (uint)(((c.V1 < 3841) ? 1 : 0));
    // Values up to 3840 just have 256 added, so 3840 becomes 4096 with no event. On later calls
    // 4096 fails the test, stays clamped at 4096 and calls func_80046D74(13, 1) each time.
    if (c.V0 != 0) {
        c.V0 = (uint)(c.V1 + 256);
        ((PSMemory)m).WriteU16(c.S0 + 128, (ushort)c.V0);
    } else {
        c.V0 = (uint)(c.V1 + 256);
        // The sum computed on the line above is overwritten, so the stored value is exactly 4096.
        c.V0 = 4096;
        ((PSMemory)m).WriteU16(c.S0 + 128, (ushort)c.V0);
        c.A0 = 13;
        c.A1 = 1;
        c.RA = 2147576452;
        MediEvil_game.func_80046D74(c,m);
    }
    c.A0 = (uint)(c.S0 + 40);
    c.RA = 2147576472;
    Dispatcher.Call(c, m, 2147573992);
    c.RA = 2147576480;
    MediEvil_game.func_8003F4EC(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 20);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
}


/// <summary>
/// Calls func_80043434 with 30, 0, the halfwords at record+36 and +40, the halfword at +44 in stack
/// slot SP+16 and 0 in SP+20, and ignores its result.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016AB0(CpuContext c, IMemory m) {
    c.SP = (uint)(c.SP - 32);
    ((PSMemory)m).WriteU32(c.SP + 24, c.S0);
    c.S0 = 528482304;
    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 164);
    c.A0 = 30;
    ((PSMemory)m).WriteU32(c.SP + 28, c.RA);
    c.A2 = ((PSMemory)m).ReadU16(c.V0 + 36);
    c.A3 = ((PSMemory)m).ReadU16(c.V0 + 40);
    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 44);
    c.A1 = 0;
    ((PSMemory)m).WriteU32(c.SP + 20, 0);
    ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
    c.RA = 2147576548;
    MediEvil_game.func_80043434(c,m);
    c.RA = 2147576556;
    // The value returned by func_800434EC in V0 is used as a record pointer, and its field +144 is
    // the block filled in below.
    MediEvil_game.func_800434EC(c,m);
    c.A0 = 136;
    c.A1 = 1;
    c.A2 = ((PSMemory)m).ReadU32(c.V0 + 144);
    c.A3 = ((PSMemory)m).ReadU32(c.S0 + 164);
    // Stores 9 at block+2 and the main record pointer at block+4, then sets the low two bits of
    // block+0 while keeping its other bits.
    c.V1 = ((PSMemory)m).ReadU16(c.A2 + 0);
    c.V0 = 9;
    ((PSMemory)m).WriteU16(c.A2 + 2, (ushort)c.V0);
    ((PSMemory)m).WriteU32(c.A2 + 4, c.A3);
    c.V1 = (uint)(c.V1 | 3);
    ((PSMemory)m).WriteU16(c.A2 + 0, (ushort)c.V1);
    c.RA = 2147576600;
    // Ends with the same func_80048548(136, 1) call that func_800165D0 makes.
    MediEvil_game.func_80048548(c,m);
    c.RA = ((PSMemory)m).ReadU32(c.SP + 28);
    c.S0 = ((PSMemory)m).ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 32);
    return;
}


    }
}
