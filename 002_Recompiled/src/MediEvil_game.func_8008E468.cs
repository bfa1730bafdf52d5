/*
 * Fills the record that word +144 of the scratchpad +164 block points to, using the descriptor 48
 * bytes into the structure at that block's +12. It stores two squared values and a type value
 * chosen by descriptor flag bits, then calls func_80046D74 and func_8003C344. Descriptor flag bits
 * 8 and 16 add calls to func_800A403C/func_8002348C and func_8008F008/func_800A43B8, which fill
 * record +60 and +52. Finally, it may set bit 4096 in the block's word +80.
 */
using global::System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E468(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        long product;
        c.V0 = 0x1F800000u;
        // B = the word at scratchpad +164. V1 = B's word +12, S0 = B's word +144 (the record), and
        // S1 = V1+48 (the descriptor), whose address is stored at record +4.
        c.V0 = ps.ReadU32(c.V0 + 164);
        c.SP -= 56u;
        ps.WriteU32(c.SP + 48, c.RA); ps.WriteU32(c.SP + 44, c.S1); ps.WriteU32(c.SP + 40, c.S0);
        c.V1 = ps.ReadU32(c.V0 + 12);
        c.S0 = ps.ReadU32(c.V0 + 144);
        c.S1 = (uint)(c.V1 + 48);
        ps.WriteU32(c.S0 + 4, c.S1);
        // Record +8 = (descriptor byte +2 << 5) squared. For example, 10 gives 320, which gives
        // 102400.
        c.V0 = ps.ReadU8(c.S1 + 2);
        c.V0 = c.V0 << 5;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T0 = c.LO;
        ps.WriteU32(c.S0 + 8, c.T0);
        c.V0 = ps.ReadU16(c.V1 + 48);
        // With flag 16384 in descriptor halfword +0, record +12 is descriptor byte +13 processed
        // the same way. Otherwise it is word +4 of the structure that the word at 0x800EE930
        // points to.
        c.V0 = c.V0 & 16384;
        if (c.V0 == 0) {
            c.V0 = 0x800F0000u;
            goto L_8008E4C4;
        }
        c.V0 = 0x800F0000u;
        c.V0 = ps.ReadU8(c.S1 + 13);
        c.V0 = c.V0 << 5;
        product = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T0 = c.LO;
        ps.WriteU32(c.S0 + 12, c.T0);
        goto L_8008E4E4;
L_8008E4C4:
        c.V0 = ps.ReadU32(c.V0 - 5840);
        c.V0 = ps.ReadU32(c.V0 + 4);
        ps.WriteU32(c.S0 + 12, c.V0);
L_8008E4E4:
        c.V0 = ps.ReadU16(c.S1 + 0);
        // A0 = 2 when descriptor flag 2 is set, otherwise 1. A1 is always 1.
        c.V0 = c.V0 & 2;
        if (c.V0 == 0) {
            goto L_8008E508;
        }
        c.A0 = 1;
        c.A0 = 2;
        goto L_8008E510;
L_8008E508:
        c.A0 = 1;
L_8008E510:
        c.A1 = 1;
        c.RA = 0x8008E50C;
        func_80046D74(c, m);
        c.V1 = ps.ReadU16(c.S1 + 0);
        // Record +0 = 2064 when flag 8192 is set (checked first), 2056 when flag 4096 is set,
        // otherwise 2052.
        c.V0 = c.V1 & 8192;
        if (c.V0 == 0) {
            goto L_8008E54C;
        }
        c.V0 = 2064;
        goto L_8008E570;
L_8008E54C:
        c.V0 = c.V1 & 4096;
        if (c.V0 == 0) {
            goto L_8008E568;
        }
        c.V0 = 2056;
        goto L_8008E570;
L_8008E568:
        c.V0 = 2052;
L_8008E570:
        ps.WriteU32(c.S0 + 0, c.V0);
        // The arguments for func_8003C344 are A0-A3 = 2052, 31, descriptor byte +10 and 0.
        // SP+16..36 hold the fifth to tenth arguments: record +12, 1024, byte +12 times 12
        // ((v<<1)+v, then <<2, so 5 gives 60), 0, 1 and record+16.
        c.A0 = 2052;
        c.A1 = 31;
        c.A2 = ps.ReadU8(c.S1 + 10);
        c.V1 = ps.ReadU32(c.S0 + 12);
        c.V0 = 1024;
        ps.WriteU32(c.SP + 20, c.V0);
        c.V0 = 1;
        ps.WriteU32(c.SP + 16, c.V1);
        c.V1 = ps.ReadU8(c.S1 + 12);
        c.A3 = 0;
        ps.WriteU32(c.SP + 32, c.V0);
        c.V0 = c.S0 + 16;
        ps.WriteU32(c.SP + 28, 0);
        ps.WriteU32(c.SP + 36, c.V0);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        ps.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x8008E580;
        func_8003C344(c, m);
        c.V0 = ps.ReadU16(c.S1 + 0);
        // With flag 8, func_800A403C gets descriptor byte +14 times 4 and 0. Its result is stored
        // at record +60 and passed on to func_8002348C with 0 and the same size.
        c.V0 = c.V0 & 8;
        if (c.V0 == 0) {
            c.A1 = 0;
            goto L_8008E680;
        }
        c.A0 = ps.ReadU8(c.S1 + 14);
        c.A1 = 0;
        c.A0 = c.A0 << 2;
        c.RA = 0x8008E5A0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        ps.WriteU32(c.S0 + 60, c.A0);
        c.A2 = ps.ReadU8(c.S1 + 14);
        c.A1 = 0;
        c.A2 = c.A2 << 2;
        c.RA = 0x8008E5B8;
        func_8002348C(c, m);
L_8008E680:
        c.V0 = ps.ReadU16(c.S1 + 0);
        // With flag 16, func_8008F008 runs on the record, and func_80046D74(4, 1) runs when record
        // halfword +58 is zero. Then func_800A43B8 is called with A0 = 4. When the halfword is
        // nonzero, record byte +52 gets the signed remainder of its result divided by that
        // halfword.
        c.V0 = c.V0 & 16;
        if (c.V0 == 0) {
            goto L_8008E730;
        }
        c.A0 = c.S0;
        c.RA = 0x8008E5D4;
        func_8008F008(c, m);
        c.V0 = ps.ReadU16(c.S0 + 58);
        if (c.V0 != 0) {
            c.A0 = 4;
            goto L_8008E6B4;
        }
        c.A0 = 4;
        c.A1 = 1;
        c.RA = 0x8008E5EC;
        func_80046D74(c, m);
L_8008E6B4:
        c.RA = 0x8008E5F4;
        func_800A43B8(c, m);
        c.V1 = ps.ReadU16(c.S0 + 58);
        if (c.V1 == 0) {
            goto L_8008E70C;
        }
        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)c.V1);
        }
L_8008E70C:
        c.V1 = c.HI;
        ps.WriteU8(c.S0 + 52, (byte)c.V1);
L_8008E730:
        c.V1 = ps.ReadU8(c.S1 + 4);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 1;
        ps.WriteU16(c.S0 + 54, (ushort)c.V0);
        // The address is 0x800F0000 - 4564 = 0x800EEE2C. When that word is 12 and the first word
        // of the structure at B+12 is 44837 or 44879, bit 4096 is ORed into B's word +80.
        c.V0 = 0x800F0000u;
        c.V1 = ps.ReadU32(c.V0 - 4564);
        c.V0 = 12;
        if (c.V1 != c.V0) {
            goto L_8008E7C4;
        }
        c.V1 = 0x1F800000u;
        c.V1 = ps.ReadU32(c.V1 + 164);
        c.V0 = ps.ReadU32(c.V1 + 12);
        c.A0 = ps.ReadU32(c.V0 + 0);
        c.V0 = 44837;
        if (c.A0 == c.V0) {
            goto L_8008E7A8;
        }
        c.V0 = 44879;
        if (c.A0 != c.V0) {
            goto L_8008E7C4;
        }
L_8008E7A8:
        c.V0 = ps.ReadU32(c.V1 + 80);
        c.V0 = c.V0 | 4096;
        ps.WriteU32(c.V1 + 80, c.V0);
L_8008E7C4:
        c.RA = ps.ReadU32(c.SP + 48);
        c.S1 = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP += 56;
        return;
    }
}
