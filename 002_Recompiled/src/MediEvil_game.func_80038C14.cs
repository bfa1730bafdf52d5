/*
 * Transforms a point through the GTE and tests whether the result lies inside a box of signed
 * halfword bounds, leaving 1 in V0 if it does and 0 if not. The first argument supplies GTE
 * control registers 0–4 and, less the second argument's three words at +20, registers 5–7. The
 * second argument's 3x3 halfword matrix is transposed into 0x1F800060, passing twice through
 * func_800A4F4C with a diagonal scale when a halfword of the fourth argument is not 4096, and
 * feeds registers 8–12. The point comes from a 96-byte record of the third argument picked by the
 * fifth argument, and the bounds from a 96-byte record of the fourth argument picked by the sixth.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038C14(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Reserves a 56-byte frame, so the caller's fifth and sixth stack arguments now sit at
            // SP+72 and SP+76.
            c.SP = c.SP - 56;
            // Sixth argument: an index that the next steps scale by 96 (x*2+x, then <<5), so index
            // 2 gives offset 192.
            c.V1 = mem.ReadU32(c.SP + 76);
            // Callee-saved registers stored here are reloaded just before the frame is released.
            mem.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 48, c.FP);
            mem.WriteU32(c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 44, c.S7);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // The fourth argument's word at +124 points to a header whose word at +4 is the base
            // of the 96-byte bounds records.
            c.A0 = mem.ReadU32(c.A3 + 124);
            c.S7 = mem.ReadU32(c.SP + 72);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 4);
            c.V0 = c.V0 << 5;
            c.S5 = c.V1 + c.V0;
            // Sign-extended halfword at +48 of the fourth argument; exactly 4096 takes the direct
            // path with no scaling.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 48);
            c.V1 = 4096;
            if (c.V0 == c.V1) {
                c.FP = c.A2;
                // T0 = 0x1F800060, the 18-byte block that is later loaded into control registers
                // 8–12.
                c.T0 = 528482304;
                c.T0 = c.T0 + 96;
                // Transposes a row-major 3x3 halfword matrix: the element at offset 2*(3r+c) lands
                // at 2*(3c+r), so source offset 2 (row 0, column 1) goes to offset 6, while
                // offsets 0, 8 and 16 on the diagonal are copied unchanged.
                c.T4 = mem.ReadU16(c.S4 + 2);
                c.T5 = mem.ReadU16(c.S4 + 6);
                c.T6 = mem.ReadU16(c.S4 + 4);
                c.T7 = mem.ReadU16(c.S4 + 12);
                mem.WriteU16(c.T0 + 6, (ushort)c.T4);
                mem.WriteU16(c.T0 + 2, (ushort)c.T5);
                mem.WriteU16(c.T0 + 12, (ushort)c.T6);
                mem.WriteU16(c.T0 + 4, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S4 + 10);
                c.T5 = mem.ReadU16(c.S4 + 14);
                c.T6 = mem.ReadU16(c.S4 + 0);
                c.T7 = mem.ReadU16(c.S4 + 8);
                mem.WriteU16(c.T0 + 14, (ushort)c.T4);
                mem.WriteU16(c.T0 + 10, (ushort)c.T5);
                mem.WriteU16(c.T0 + 0, (ushort)c.T6);
                mem.WriteU16(c.T0 + 8, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S4 + 16);
                mem.WriteU16(c.T0 + 16, (ushort)c.T4);
            }
            else {
                c.FP = c.A2;
                // Plain copy of the same 18 bytes as four words and one halfword, not yet
                // transposed.
                c.V0 = mem.ReadU32(c.S4);
                c.S1 = 528482304;
                mem.WriteU32(c.S1 + 96, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 4);
                c.S1 = c.S1 + 96;
                mem.WriteU32(c.S1 + 4, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 8);
                mem.WriteU32(c.S1 + 8, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 12);
                mem.WriteU32(c.S1 + 12, c.V0);
                c.V0 = mem.ReadU16(c.S4 + 16);
                mem.WriteU16(c.S1 + 16, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 48);
                // 16777216 is 4096*4096, so S0 becomes 16777216 / v: v = 2048 gives 8192, and v =
                // 8192 gives 2048.
                c.S0 = 16777216;
                if (c.V0 != 0) {
                    if (c.S0 == 2147483648 && c.V0 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)(c.S0) / (int)(c.V0));
                        c.HI = (uint)((int)(c.S0) % (int)(c.V0));
                    }
                }
                c.S0 = c.LO;
                // S2 = 0x800F39C4, and S0 is written to its halfwords at 0, 8 and 16, the diagonal
                // of a 3x3 halfword matrix; the other six entries keep whatever memory already
                // holds.
                c.S3 = 2148466688;
                c.S2 = c.S3 + 14788;
                c.A0 = c.S2;
                c.A1 = c.S1;
                mem.WriteU16(c.S3 + 14788, (ushort)c.S0);
                mem.WriteU16(c.S2 + 8, (ushort)c.S0);
                mem.WriteU16(c.S2 + 16, (ushort)c.S0);
                c.RA = 2147716324;
                // A0 is the diagonal matrix and A1 the copied block; the swaps below work on the
                // block at S1 as it stands after this call.
                func_800A4F4C(c, m);
                // In-place transpose: each group of four reads finishes before its writes, so the
                // pairs swap with no temporary, and offset 16 is rewritten with its own value.
                c.T4 = mem.ReadU16(c.S1 + 2);
                c.T5 = mem.ReadU16(c.S1 + 6);
                c.T6 = mem.ReadU16(c.S1 + 4);
                c.T7 = mem.ReadU16(c.S1 + 12);
                mem.WriteU16(c.S1 + 6, (ushort)c.T4);
                mem.WriteU16(c.S1 + 2, (ushort)c.T5);
                mem.WriteU16(c.S1 + 12, (ushort)c.T6);
                mem.WriteU16(c.S1 + 4, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S1 + 10);
                c.T5 = mem.ReadU16(c.S1 + 14);
                c.T6 = mem.ReadU16(c.S1 + 0);
                c.T7 = mem.ReadU16(c.S1 + 8);
                mem.WriteU16(c.S1 + 14, (ushort)c.T4);
                mem.WriteU16(c.S1 + 10, (ushort)c.T5);
                mem.WriteU16(c.S1 + 0, (ushort)c.T6);
                mem.WriteU16(c.S1 + 8, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S1 + 16);
                mem.WriteU16(c.S1 + 16, (ushort)c.T4);
                // A0, A1 and the diagonal are set again before the second call, because argument
                // registers are not preserved across the first one.
                c.A0 = c.S2;
                c.A1 = c.S1;
                mem.WriteU16(c.S3 + 14788, (ushort)c.S0);
                mem.WriteU16(c.A0 + 8, (ushort)c.S0);
                mem.WriteU16(c.A0 + 16, (ushort)c.S0);
                c.RA = 2147716424;
                func_800A4F4C(c, m);
            }
            // Control registers 0–4 take the first argument's first 20 bytes as five words.
            c.T4 = mem.ReadU32(c.S6);
            c.T5 = mem.ReadU32(c.S6 + 4);
            Gte.WriteControl(0, c.T4, 2147716524);
            Gte.WriteControl(1, c.T5, 2147716528);
            c.T4 = mem.ReadU32(c.S6 + 8);
            c.T5 = mem.ReadU32(c.S6 + 12);
            c.T6 = mem.ReadU32(c.S6 + 16);
            Gte.WriteControl(2, c.T4, 2147716544);
            Gte.WriteControl(3, c.T5, 2147716548);
            Gte.WriteControl(4, c.T6, 2147716552);
            // Control registers 8–12 read the 0x1F800060 block, which both branches have filled by
            // this point.
            c.T1 = 528482304;
            c.T1 = c.T1 + 96;
            c.T4 = mem.ReadU32(c.T1);
            c.T5 = mem.ReadU32(c.T1 + 4);
            Gte.WriteControl(8, c.T4);
            Gte.WriteControl(9, c.T5);
            c.T4 = mem.ReadU32(c.T1 + 8);
            c.T5 = mem.ReadU32(c.T1 + 12);
            c.T6 = mem.ReadU32(c.T1 + 16);
            Gte.WriteControl(10, c.T4);
            Gte.WriteControl(11, c.T5);
            Gte.WriteControl(12, c.T6);
            // Translation for control registers 5–7 is each word at +20, +24 and +28 of the first
            // argument minus the same word of the second, with 32-bit wraparound: 1000 minus 400
            // gives 600.
            c.A1 = mem.ReadU32(c.S6 + 20);
            c.V0 = mem.ReadU32(c.S4 + 20);
            c.V1 = mem.ReadU32(c.S6 + 24);
            c.A2 = mem.ReadU32(c.S4 + 24);
            c.A0 = mem.ReadU32(c.S4 + 28);
            c.A1 = c.A1 - c.V0;
            c.V0 = mem.ReadU32(c.S6 + 28);
            c.V1 = c.V1 - c.A2;
            c.V0 = c.V0 - c.A0;
            Gte.WriteControl(5, c.A1, 2147716640);
            Gte.WriteControl(6, c.V1, 2147716644);
            Gte.WriteControl(7, c.V0, 2147716648);
            // Point address is *(*(A2+124)+4) + fifth argument * 96 + 64; its two words go to GTE
            // data registers 0 and 1.
            c.V1 = c.S7 << 1;
            c.V0 = mem.ReadU32(c.FP + 124);
            c.V1 = c.V1 + c.S7;
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V1 = c.V1 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 64;
            uint vectorXY = mem.ReadU32(c.V0);
            Gte.Write(0, vectorXY);
            uint vectorZ = mem.ReadU32(c.V0 + 4);
            Gte.Write(1, vectorZ);
            // Two MVMVA runs; data registers 9–11 after the second are the transformed
            // coordinates.
            Gte.MvmvaOp(12, false, 0, 0, 0);
            Gte.MvmvaOp(12, false, 1, 3, 3);
            // T0 = 0x800EE5BC; the three stored words are read back from the same address for the
            // tests below.
            c.T0 = 2148466688;
            c.T0 = c.T0 - 6724;
            uint ir1 = Gte.Read(9);
            mem.WriteU32(c.T0, ir1);
            uint ir2 = Gte.Read(10);
            mem.WriteU32(c.T0 + 4, ir2);
            uint ir3 = Gte.Read(11);
            mem.WriteU32(c.T0 + 8, ir3);
            c.V1 = 2148466688;
            // Each axis compares a signed 32-bit word with sign-extended halfword limits: X uses
            // +0 (min) and +32 (max), Y uses +2 and +18, Z uses +4 and +12.
            c.V0 = (uint)(short)mem.ReadU16(c.S5);
            c.A0 = mem.ReadU32(c.V1 - 6724);
            c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
            // The first test that fails returns 0 at once, so X = -150 against a minimum of -100
            // ends here.
            if (c.V0 != 0) {
                c.V1 = c.V1 - 6724;
                c.V0 = 0;
            }
            else {
                c.V1 = c.V1 - 6724;
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 32);
                c.V0 = (uint)((int)(c.V0) < (int)(c.A0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                }
                else {
                    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 2);
                    c.A0 = mem.ReadU32(c.V1 + 4);
                    c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = 0;
                    }
                    else {
                        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 18);
                        c.V0 = (uint)((int)(c.V0) < (int)(c.A0) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 0;
                        }
                        else {
                            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 4);
                            c.A0 = mem.ReadU32(c.V1 + 8);
                            c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 0;
                            }
                            else {
                                c.V1 = (uint)(short)mem.ReadU16(c.S5 + 12);
                                c.V1 = (uint)((int)(c.V1) < (int)(c.A0) ? 1 : 0);
                                // V0 is 1 only when all six tests pass, and the limits are
                                // inclusive: X = 100 with a maximum of 100 passes because only max
                                // < X fails.
                                if (c.V1 == 0) {
                                    c.V0 = 1;
                                }
                                else {
                                    c.V0 = 0;
                                }
                            }
                        }
                    }
                }
            }
            // V0 survives the restores as the result.
            c.RA = mem.ReadU32(c.SP + 52);
            c.FP = mem.ReadU32(c.SP + 48);
            c.S7 = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
        }
    }
}
