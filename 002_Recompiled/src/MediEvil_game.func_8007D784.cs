/*
 * Advances one step of the state block found at word +0x90 of the shared structure whose address
 * is in scratchpad word 0x1F8000A4. It adds 700 to the word at +0x1650 and calls func_80046D74
 * once that word passes 0x7000. It lowers two byte triplets at +0x1664 and +0x166C, at a rate set
 * by the signed step counter at +0x165C, which it then increments. It lowers three bytes in the
 * buffer of the handle at +0x1698. It then advances three 12-bit values and passes them, with a
 * three-word vector built from +0x1650, to func_800A7A3C and func_800A8C80.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The aggregated actions for the game
/// </summary>
public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007D784(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // Every method here reads scratchpad word 0x1F8000A4 as the shared structure and takes its
        // +0x90 word as the state block, kept in S0 across the calls below.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        // Opens a 0x28-byte frame; RA and S0 are saved at +0x24 and +0x20 and restored before
        // returning.
        c.SP -= 0x28;
        a.WriteU32(c.SP + 0x24, c.RA);
        a.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.V0 = a.ReadU32(c.S0 + 0x1650);
        // The grown value is stored back before the test, so it is kept whether or not the
        // threshold fires.
        c.V0 = unchecked((uint)((int)c.V0 + 0x2BC));
        a.WriteU32(c.S0 + 0x1650, c.V0);
        // This is a signed test: results up to 0x7000 (28672) skip the call, while 28000 + 700 =
        // 28700 reaches it. The word is never clamped, so once it is past the limit every later
        // call runs func_80046D74 again.
        c.V0 = unchecked((uint)((int)c.V0 < 0x7001 ? 1 : 0));
        if (c.V0 != 0) {
            c.A0 = 0xB;
        }
        else {
            // Over the limit, func_80046D74 gets A0 = 0xB and A1 = 1; A0 is set on both paths.
            c.A0 = 0xB;
            c.A1 = 1;
            c.RA = 0x8007D7C4;
            func_80046D74(c, m);
        }
        c.V0 = a.ReadU32(c.S0 + 0x165C);
        // While the counter at +0x165C is negative, bytes +0x1664..+0x1666 and +0x166C..+0x166E
        // each drop by their own step from +0x1668..+0x166A and +0x1670..+0x1672. Results are
        // truncated to a byte, so they wrap instead of stopping at zero (3 - 5 stores 254).
        if ((int)c.V0 < 0) {
            c.V0 = a.ReadU8(c.S0 + 0x1664);
            c.A0 = a.ReadU8(c.S0 + 0x1668);
            c.V1 = a.ReadU8(c.S0 + 0x1665);
            c.A1 = a.ReadU8(c.S0 + 0x1669);
            c.V0 = unchecked(c.V0 - c.A0);
            a.WriteU8(c.S0 + 0x1664, unchecked((byte)c.V0));
            c.V0 = a.ReadU8(c.S0 + 0x1666);
            c.A0 = a.ReadU8(c.S0 + 0x166A);
            c.V1 = unchecked(c.V1 - c.A1);
            a.WriteU8(c.S0 + 0x1665, unchecked((byte)c.V1));
            c.V1 = a.ReadU8(c.S0 + 0x166C);
            c.A1 = a.ReadU8(c.S0 + 0x1670);
            c.V0 = unchecked(c.V0 - c.A0);
            a.WriteU8(c.S0 + 0x1666, unchecked((byte)c.V0));
            c.V0 = a.ReadU8(c.S0 + 0x166D);
            c.A0 = a.ReadU8(c.S0 + 0x1671);
            c.V1 = unchecked(c.V1 - c.A1);
            a.WriteU8(c.S0 + 0x166C, unchecked((byte)c.V1));
            c.V1 = a.ReadU8(c.S0 + 0x166E);
            c.A1 = a.ReadU8(c.S0 + 0x1672);
            c.V0 = unchecked(c.V0 - c.A0);
            // The +0x166E result stays in V1 and is stored after the branch, on the same line the
            // other path uses.
            c.V1 = unchecked(c.V1 - c.A1);
            a.WriteU8(c.S0 + 0x166D, unchecked((byte)c.V0));
        }
        else {
            // With the counter at zero or above, each of the six bytes instead drops by 4 and
            // clamps at 0, so 10 becomes 6 and 3 becomes 0.
            c.V0 = a.ReadU8(c.S0 + 0x1664);
            // The subtraction is signed, so a byte under 4 goes negative and is replaced by 0
            // instead of wrapping.
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                c.V1 = 0;
            }
            else {
                c.V1 = 0;
                c.V1 = c.V0;
            }
            // Each next byte is read before the previous result is written, and that write appears
            // in both branches; every byte still ends as max(b - 4, 0).
            c.V0 = a.ReadU8(c.S0 + 0x1665);
            c.A0 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.S0 + 0x1664, unchecked((byte)c.V1));
            }
            else {
                a.WriteU8(c.S0 + 0x1664, unchecked((byte)c.V1));
                c.A0 = c.V0;
            }
            c.V0 = a.ReadU8(c.S0 + 0x1666);
            c.V1 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.S0 + 0x1665, unchecked((byte)c.A0));
            }
            else {
                a.WriteU8(c.S0 + 0x1665, unchecked((byte)c.A0));
                c.V1 = c.V0;
            }
            c.V0 = a.ReadU8(c.S0 + 0x166C);
            c.A0 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.S0 + 0x1666, unchecked((byte)c.V1));
            }
            else {
                a.WriteU8(c.S0 + 0x1666, unchecked((byte)c.V1));
                c.A0 = c.V0;
            }
            c.V0 = a.ReadU8(c.S0 + 0x166D);
            c.A1 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.S0 + 0x166C, unchecked((byte)c.A0));
            }
            else {
                a.WriteU8(c.S0 + 0x166C, unchecked((byte)c.A0));
                c.A1 = c.V0;
            }
            c.V0 = a.ReadU8(c.S0 + 0x166E);
            c.V1 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x4));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.S0 + 0x166D, unchecked((byte)c.A1));
            }
            else {
                a.WriteU8(c.S0 + 0x166D, unchecked((byte)c.A1));
                c.V1 = c.V0;
            }
        }
        // This is the final store for +0x166E, reached from either path.
        a.WriteU8(c.S0 + 0x166E, unchecked((byte)c.V1));
        c.V0 = a.ReadU32(c.S0 + 0x165C);
        c.V1 = a.ReadU32(c.S0 + 0x1698);
        // The counter rises by one per call, so a negative start sets how many calls use the
        // per-byte steps before the clamp-by-4 rule takes over.
        c.V0 = unchecked(c.V0 + 0x1);
        a.WriteU32(c.S0 + 0x165C, c.V0);
        // A2 is word +8 of the handle that func_8007DEDC stores at +0x1698, and A1 = A2 + 2
        // addresses its third byte.
        c.A2 = a.ReadU32(c.V1 + 0x8);
        c.A3 = 0;
        c.A1 = unchecked(c.A2 + 0x2);
        // A3 is 1 after the first pass, so the body runs once. It lowers the bytes at A2, A2+1 and
        // A2+2 by 5 each, clamped at 0 (7 becomes 2, 4 becomes 0).
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A2);
            c.V0 = unchecked((uint)((int)c.V0 - 0x5));
            if ((int)c.V0 < 0) {
                c.V1 = 0;
            }
            else {
                c.V1 = 0;
                c.V1 = c.V0;
            }
            a.WriteU8(c.A2, unchecked((byte)c.V1));
            c.V0 = a.ReadU8(c.A1 - 0x1);
            c.V0 = unchecked((uint)((int)c.V0 - 0x5));
            if ((int)c.V0 < 0) {
                c.A0 = 0;
            }
            else {
                c.A0 = 0;
                c.A0 = c.V0;
            }
            c.V0 = a.ReadU8(c.A1);
            c.V1 = 0;
            c.V0 = unchecked((uint)((int)c.V0 - 0x5));
            if ((int)c.V0 < 0) {
                a.WriteU8(c.A1 - 0x1, unchecked((byte)c.A0));
            }
            else {
                a.WriteU8(c.A1 - 0x1, unchecked((byte)c.A0));
                c.V1 = c.V0;
            }
            a.WriteU8(c.A1, unchecked((byte)c.V1));
            c.A3 = unchecked(c.A3 + 0x1);
            c.A1 = unchecked(c.A1 + 0x4);
            if (c.A3 != 0) break;
            c.A2 = unchecked(c.A2 + 0x4);
        }
        // func_8007DF98 is entered with the register values left here, including A2 advanced by 4
        // and A3 = 1.
        c.A2 = unchecked(c.A2 + 0x4);
        c.RA = 0x8007D94C;
        func_8007DF98(c, m);
        c.A0 = a.ReadU32(c.S0 + 0x1698);
        c.RA = 0x8007D958;
        func_8005605C(c, m);
        c.A0 = unchecked(c.S0 + 0x1640);
        // The halfwords at +0x1640, +0x1642 and +0x1644 advance by +0x1648, +0x164A and +0x164C.
        // Each is masked to 0..4095, so 4000 + 200 = 4200 wraps to 104.
        c.V0 = a.ReadU16(c.S0 + 0x1640);
        c.A1 = 0x1F800000;
        c.A1 = a.ReadU32(c.A1 + 0xA4);
        c.V1 = a.ReadU16(c.S0 + 0x1648);
        c.A2 = a.ReadU16(c.S0 + 0x164A);
        c.A1 = unchecked(c.A1 + 0x10);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = a.ReadU16(c.S0 + 0x1642);
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.S0 + 0x1640, unchecked((ushort)c.V0));
        c.V0 = a.ReadU16(c.S0 + 0x1644);
        c.V1 = unchecked(c.V1 + c.A2);
        c.A2 = a.ReadU16(c.S0 + 0x164C);
        c.V1 = c.V1 & 0xFFF;
        a.WriteU16(c.S0 + 0x1642, unchecked((ushort)c.V1));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.S0 + 0x1644, unchecked((ushort)c.V0));
        c.RA = 0x8007D9A8;
        // func_800A7A3C gets A0 = state + 0x1640 (the three values) and A1 = shared + 0x10.
        func_800A7A3C(c, m);
        c.V0 = a.ReadU32(c.S0 + 0x1650);
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        // Copies +0x1650 into the stack words SP+0x10, +0x14 and +0x18, forming an equal
        // three-word vector. func_800A8C80 takes that vector in A1, with shared + 0x10 in A0.
        a.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x1650);
        c.A1 = unchecked(c.SP + 0x10);
        a.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x1650);
        c.A0 = unchecked(c.A0 + 0x10);
        a.WriteU32(c.SP + 0x18, c.V0);
        c.RA = 0x8007D9D4;
        func_800A8C80(c, m);
        c.RA = a.ReadU32(c.SP + 0x24);
        c.S0 = a.ReadU32(c.SP + 0x20);
        // Returns 0 in V0.
        c.V0 = 0;
        c.SP += 0x28;
        return;
    }
}
