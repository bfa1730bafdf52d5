/*
 * Collects 8-byte records for grid cells that lie inside a five-point outline on the x/z plane and
 * returns in V0 how many it wrote. Four outline points come from transforming the vectors at
 * 0x800EEA04 with func_800A4E0C and offsetting them by the position at S5+20. Each is then pulled
 * to a target height or to a length set by S6, and the fifth point is that position itself. After
 * six func_800520DC calls over pairs of points, the code walks rows between the outline's lowest
 * and highest shifted z. It reads each row's column span from halfword tables at 0x800EEBB8 and
 * 0x800EECBC and tests each cell's corners with func_800A4E0C before emitting it. Each emitted
 * cell's entry address also goes into a zero-terminated word list at 0x80300000, and every row in
 * the walked range has its table entries reset afterwards.
 */
namespace Recompiled;

using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005176C_Impl(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Opens a 248-byte frame. S5 becomes A0+96, the input block: words 0 to 16 are a matrix
        // for the coprocessor and words 20, 24 and 28 are a position (x, y, z). The record limit
        // in A1 is parked at SP+252 and the output buffer in A2 at SP+256, and both are read back
        // much later.
        c.SP = c.SP - 248;
        p.WriteU32(c.SP + 228, c.S5);
        c.S5 = c.A0 + 96;
        c.A0 = c.S5;
        p.WriteU32(c.SP + 252, c.A1);
        c.A1 = c.SP + 16;
        p.WriteU32(c.SP + 244, c.RA);
        p.WriteU32(c.SP + 240, c.FP);
        p.WriteU32(c.SP + 236, c.S7);
        p.WriteU32(c.SP + 232, c.S6);
        p.WriteU32(c.SP + 224, c.S4);
        p.WriteU32(c.SP + 220, c.S3);
        p.WriteU32(c.SP + 216, c.S2);
        p.WriteU32(c.SP + 212, c.S1);
        p.WriteU32(c.SP + 208, c.S0);
        p.WriteU32(c.SP + 256, c.A2);
        // func_800A45E8 gets S5 and SP+16. The 20 bytes it leaves at SP+16 are loaded into the
        // coprocessor before the cell tests, and SP+112 (SP+16+0x60) onward is used as scratch for
        // five 16-byte point records.
        c.RA = 0x800517B0;
        func_800A45E8(c, m);
        // S0 = 0x800EEA04, the base of an array of 8-byte vectors; its halfwords at +2 and +4
        // (here called a and b) feed this setup and the corner tests below.
        c.S0 = 0x800F0000;
        c.S0 = c.S0 - 0x15FC;
        c.V0 = (uint)(short)p.ReadU16(c.S0 + 2);
        {
            long __v = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)__v;
            c.HI = (uint)(__v >> 32);
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)p.ReadU16(c.S0 + 4);
        {
            long __v = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)__v;
            c.HI = (uint)(__v >> 32);
        }
        c.V0 = 0x800F0000;
        c.V0 = p.ReadU32(c.V0 - 0x1184);
        // The word at 0x800EEE7C is kept at SP+196; the cell loop follows its +0x6C pointer to
        // reach a cell index table (+8) and an entry array (+12).
        p.WriteU32(c.SP + 196, c.V0);
        c.T1 = c.LO;
        // func_8009B1AC receives a*a + b*b. The value it returns in V0 is multiplied by the signed
        // halfword at 0x800EEDE4 and then divided by b.
        c.A0 = c.V1 + c.T1;
        c.RA = 0x800517F0;
        func_8009B1AC(c, m);
        c.V1 = 0x800F0000;
        c.V1 = (uint)(short)p.ReadU16(c.V1 - 0x121C);
        {
            long __v = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)__v;
            c.HI = (uint)(__v >> 32);
        }
        c.V1 = 0x800F0000;
        c.T1 = c.LO;
        c.V0 = (uint)(short)p.ReadU16(c.S0 + 4);
        c.V1 = p.ReadU32(c.V1 - 0x11D4);
        // If b is 0 the divide is skipped and LO still holds the product, so S6 is the undivided
        // product. 0x80000000 divided by -1 yields 0x80000000, as on the MIPS CPU. Example: a
        // product of 8192 with b = 2 gives S6 = 4096.
        if (c.V0 != 0) {
            if (c.T1 == 0x80000000u && c.V0 == unchecked((uint)-1)) {
                c.LO = 0x80000000u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.T1 / (int)c.V0);
                c.HI = (uint)((int)c.T1 % (int)c.V0);
            }
        }
        c.S6 = c.LO;
        // Picks the base height S3. If the word at 0x800EEE2C is zero, S3 is word +0xAC of the
        // object at GP+0x648. Otherwise S3 is the signed halfword +0x9E of the object that word
        // +0x80 of the GP+0x560 object points to, but only when that pointer and the pointed
        // object's own +0x80 word are both nonzero. In every other case S3 is word +0x28 of the
        // GP+0x560 object.
        if (c.V1 == 0) {
            c.V0 = p.ReadU32(c.GP + 0x648);
            c.S3 = p.ReadU32(c.V0 + 0xAC);
            c.V0 = 0x800F0000;
        } else {
            c.V0 = p.ReadU32(c.GP + 0x560);
            c.V1 = p.ReadU32(c.V0 + 0x80);
            if (c.V1 != 0) {
                c.V0 = p.ReadU32(c.V1 + 0x80);
                if (c.V0 == 0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.S3 = (uint)(short)p.ReadU16(c.V1 + 0x9E);
                    goto L_80051880;
                }
                c.V0 = p.ReadU32(c.GP + 0x560);
            }
            c.S3 = p.ReadU32(c.V0 + 0x28);
            c.V0 = 0x800F0000;
        }
    L_80051880:
        c.V1 = (uint)(short)p.ReadU16(c.V0 - 0x121C);
        c.V0 = p.ReadU32(c.GP + 0x5B0);
        {
            long __v = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)__v;
            c.HI = (uint)(__v >> 32);
        }
        c.V1 = p.ReadU32(c.GP + 0x5C4);
        c.T0 = c.LO;
        // Adds (word GP+0x5B0 times halfword 0x800EEDE4) shifted right 12, e.g. 8192*100 >> 12 =
        // 200. S3 is then capped at the word at GP+0x5C4.
        c.V0 = (uint)((int)c.T0 >> 12);
        c.S3 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.S3;
        }
        c.S3 = c.V1;
        c.T4 = p.ReadU32(c.S5);
        c.T5 = p.ReadU32(c.S5 + 4);
        // The S5 matrix goes into coprocessor control registers 0 to 4 for the func_800A4E0C calls
        // in the next loop. It is replaced by the SP+16 matrix before the cell tests.
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x800518B4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x800518B8);
        c.T4 = p.ReadU32(c.S5 + 8);
        c.T5 = p.ReadU32(c.S5 + 12);
        c.T6 = p.ReadU32(c.S5 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x800518C8);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x800518CC);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x800518D0);
        c.S0 = 0;
        c.S2 = c.SP + 112;
        c.V0 = 0x800F0000;
        c.S1 = c.V0 - 0x15FC;
        // Runs four times. Each pass transforms the vector at S1 (stride 8 from 0x800EEA04) into
        // the record at SP+112+16*i, then adds the S5 position to that record's words 0, 4 and 8.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.RA = 0x800518F0;
            func_800A4E0C(c, m);
            // SP+16 + i*16 + 0x60 addresses the same record that S2 pointed to before its
            // increment.
            c.V1 = c.S0 << 4;
            c.V0 = c.SP + 16;
            c.V1 = c.V1 + c.V0;
            c.V0 = p.ReadU32(c.V1 + 0x60);
            c.A0 = p.ReadU32(c.S5 + 20);
            c.S2 = c.S2 + 16;
            c.V0 = c.V0 + c.A0;
            p.WriteU32(c.V1 + 0x60, c.V0);
            c.V0 = p.ReadU32(c.V1 + 0x64);
            c.A0 = p.ReadU32(c.S5 + 24);
            c.V0 = c.V0 + c.A0;
            p.WriteU32(c.V1 + 0x64, c.V0);
            c.V0 = p.ReadU32(c.V1 + 0x68);
            c.A0 = p.ReadU32(c.S5 + 28);
            c.S0 = c.S0 + 1;
            c.V0 = c.V0 + c.A0;
            p.WriteU32(c.V1 + 0x68, c.V0);
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S1 = c.S1 + 8;
        }
        c.S1 = c.S1 + 8;
        c.S0 = c.SP + 112;
        c.S7 = c.S0;
        c.S4 = 0;
        // For each of the four records, the offset from the position is stored as dx at SP+48 and
        // dy at SP+52; dz goes to SP+56 on both branches.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.SP + 16;
            c.A0 = c.S4 + c.A0;
            c.V1 = p.ReadU32(c.A0 + 96);
            c.V0 = p.ReadU32(c.S5 + 20);
            c.A2 = c.V1 - c.V0;
            p.WriteU32(c.SP + 48, c.A2);
            c.V1 = p.ReadU32(c.A0 + 100);
            c.V0 = p.ReadU32(c.S5 + 24);
            c.A1 = c.V1 - c.V0;
            p.WriteU32(c.SP + 52, c.A1);
            c.V1 = p.ReadU32(c.A0 + 104);
            c.V0 = p.ReadU32(c.S5 + 28);
            c.A0 = c.V1 - c.V0;
            // When dy <= 0, or when a later range or length check fails, the point becomes the
            // position plus the direction that func_800A4B9C returns for (dx, 0, dz), scaled by S6
            // and shifted right 12.
            if ((int)c.A1 <= 0) {
                p.WriteU32(c.SP + 56, c.A0);
            } else {
                p.WriteU32(c.SP + 56, c.A0);
                c.V0 = p.ReadU32(c.S5 + 24);
                // t = ((S3 - posY) << 8) / dy, and then sx = t*dx >> 8 and sz = t*dz >> 8.
                // Example: S3 - posY = 100 and dy = 50 give t = 25600/50 = 512; dx = 30 then gives
                // sx = 512*30 >> 8 = 60. dy is positive here, so the divide always runs.
                c.V0 = c.S3 - c.V0;
                c.V0 = c.V0 << 8;
                if (c.A1 != 0) {
                    if (c.V0 == 0x80000000u && c.A1 == unchecked((uint)-1)) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                    }
                }
                c.V0 = c.LO;
                {
                    long __v = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)__v;
                    c.HI = (uint)(__v >> 32);
                }
                c.V1 = c.LO;
                {
                    long __v = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)__v;
                    c.HI = (uint)(__v >> 32);
                }
                c.S1 = (uint)((int)c.V1 >> 8);
                // This unsigned test of sx + 0x7FFF against 0xFFFE accepts only -0x7FFF to 0x7FFF.
                // sx = 0x8000 gives 0xFFFF and sx = -0x8000 wraps to 0xFFFFFFFF, so both are
                // rejected; sx = -0x7FFF gives 0 and passes.
                c.V1 = c.S1 + 0x7FFFu;
                c.V0 = c.LO;
                c.S2 = (uint)((int)c.V0 >> 8);
                c.V0 = 0xFFFEu;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0x7FFFu;
                } else {
                    c.V0 = 0x7FFFu;
                    // sz gets the same range check through signed compares. Within ±0x7FFF each
                    // square is at most 0x3FFF0001, so the sum is at most 0x7FFE0002 and fits a
                    // signed 32-bit word.
                    c.V0 = (uint)((int)c.V0 < (int)c.S2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = c.SP + 48;
                        goto L_80051A2C;
                    }
                    c.A0 = c.SP + 48;
                    c.V0 = (uint)((int)c.S2 < -32767 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A1 = c.A0;
                        goto L_80051A58;
                    }
                    c.A1 = c.A0;
                    {
                        long __v = (long)(int)c.S1 * (long)(int)c.S1;
                        c.LO = (uint)__v;
                        c.HI = (uint)(__v >> 32);
                    }
                    c.V0 = c.LO;
                    {
                        long __v = (long)(int)c.S2 * (long)(int)c.S2;
                        c.LO = (uint)__v;
                        c.HI = (uint)(__v >> 32);
                    }
                    c.V1 = c.LO;
                    // If func_8009B1AC's result for sx*sx + sz*sz is below S6, the point becomes
                    // position + (sx, 0, sz). Otherwise it takes the scaled-direction fallback.
                    c.A0 = c.V0 + c.V1;
                    c.RA = 0x80051A24;
                    func_8009B1AC(c, m);
                    c.V0 = (uint)((int)c.V0 < (int)c.S6 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = c.SP + 48;
                        goto L_80051A2C;
                    }
                    c.A0 = c.SP + 48;
                    c.V0 = p.ReadU32(c.S5 + 20);
                    p.WriteU32(c.S0 + 4, 0);
                    c.V0 = c.V0 + c.S1;
                    p.WriteU32(c.S0, c.V0);
                    c.V0 = p.ReadU32(c.S5 + 28);
                    c.V0 = c.V0 + c.S2;
                    goto L_80051AC0;
                }
            }
            c.A0 = c.SP + 48;
        L_80051A2C:
            c.A1 = c.A0;
        L_80051A58:
            p.WriteU32(c.SP + 52, 0);
            c.RA = 0x80051A5C;
            func_800A4B9C(c, m);
            c.V0 = p.ReadU32(c.SP + 48);
            {
                long __v = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            c.V1 = p.ReadU32(c.S5 + 20);
            p.WriteU32(c.S0 + 4, 0);
            c.T0 = c.LO;
            // x = posX + (component * S6 >> 12); for example, 2048 with S6 = 300 gives 150.
            c.V0 = (uint)((int)c.T0 >> (byte)(12 & 31));
            c.V1 = c.V1 + c.V0;
            p.WriteU32(c.S0, c.V1);
            c.V0 = p.ReadU32(c.SP + 56);
            {
                long __v = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)__v;
                c.HI = (uint)(__v >> 32);
            }
            c.V0 = p.ReadU32(c.S5 + 28);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> (byte)(12 & 31));
            c.V0 = c.V0 + c.V1;
        L_80051AC0:
            p.WriteU32(c.S0 + 8, c.V0);
            c.S0 = c.S0 + 16;
            // Stops after four records, when S0 reaches S7+64.
            c.V0 = c.S7 + 64;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S4 = c.S4 + 16;
        }
        c.S4 = c.S4 + 16;
        // The fifth record at SP+176 is the position itself, with y = 0.
        c.V0 = p.ReadU32(c.S5 + 20);
        c.S0 = 0;
        p.WriteU32(c.SP + 180, 0);
        p.WriteU32(c.SP + 176, c.V0);
        c.V0 = p.ReadU32(c.S5 + 28);
        c.A0 = c.SP + 112;
        p.WriteU32(c.SP + 184, c.V0);
        // Subtracts the signed halfword at GP+0x5B4 from x and the one at GP+0x5B8 from z for all
        // five records.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = (uint)(short)p.ReadU16(c.GP + 0x5B4);
            c.V0 = p.ReadU32(c.A0);
            c.V0 = c.V0 - c.V1;
            p.WriteU32(c.A0, c.V0);
            c.V1 = (uint)(short)p.ReadU16(c.GP + 0x5B8);
            c.V0 = p.ReadU32(c.A0 + 8);
            c.S0 = c.S0 + 1;
            c.V0 = c.V0 - c.V1;
            p.WriteU32(c.A0 + 8, c.V0);
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 + 16;
        }
        c.A0 = c.A0 + 16;
        c.A0 = p.ReadU32(c.SP + 112);
        c.A1 = p.ReadU32(c.SP + 120);
        c.A2 = p.ReadU32(c.SP + 128);
        c.A3 = p.ReadU32(c.SP + 136);
        c.S0 = 0;
        c.RA = 0x80051B1C;
        // Each of the six calls gets the x and z of two records in A0–A3, for the pairs 0–1, 1–2,
        // 2–3, 3–4, 4–0 and 3–0. These calls run before the shift loop, so they receive unshifted
        // values.
        func_800520DC(c, m);
        c.A0 = p.ReadU32(c.SP + 128);
        c.A1 = p.ReadU32(c.SP + 136);
        c.A2 = p.ReadU32(c.SP + 144);
        c.A3 = p.ReadU32(c.SP + 152);
        c.RA = 0x80051B34;
        func_800520DC(c, m);
        c.A0 = p.ReadU32(c.SP + 144);
        c.A1 = p.ReadU32(c.SP + 152);
        c.A2 = p.ReadU32(c.SP + 160);
        c.A3 = p.ReadU32(c.SP + 168);
        c.RA = 0x80051B4C;
        func_800520DC(c, m);
        c.A0 = p.ReadU32(c.SP + 160);
        c.A1 = p.ReadU32(c.SP + 168);
        c.A2 = p.ReadU32(c.SP + 176);
        c.A3 = p.ReadU32(c.SP + 184);
        c.RA = 0x80051B64;
        func_800520DC(c, m);
        c.A0 = p.ReadU32(c.SP + 176);
        c.A1 = p.ReadU32(c.SP + 184);
        c.A2 = p.ReadU32(c.SP + 112);
        c.A3 = p.ReadU32(c.SP + 120);
        c.RA = 0x80051B7C;
        func_800520DC(c, m);
        c.A0 = p.ReadU32(c.SP + 160);
        c.A1 = p.ReadU32(c.SP + 168);
        c.A2 = p.ReadU32(c.SP + 112);
        c.A3 = p.ReadU32(c.SP + 120);
        c.RA = 0x80051B94;
        func_800520DC(c, m);
        c.A0 = c.SP + 112;
        c.A1 = p.ReadU32(c.GP + 0x5AC);
        // Shifts x and z of all five records arithmetically right by the low five bits of the word
        // at GP+0x5AC. With a shift of 9, z = 1500 becomes 2.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S0 = c.S0 + 1;
            c.V0 = p.ReadU32(c.A0);
            c.V1 = p.ReadU32(c.A0 + 8);
            c.V0 = (uint)((int)c.V0 >> (byte)(c.A1 & 31));
            c.V1 = (uint)((int)c.V1 >> (byte)(c.A1 & 31));
            p.WriteU32(c.A0, c.V0);
            p.WriteU32(c.A0 + 8, c.V1);
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 + 16;
        }
        c.A0 = c.A0 + 16;
        // The two compare chains find the smallest shifted z (in A1) and the largest (stored at
        // SP+192) across the five records.
        c.V1 = p.ReadU32(c.SP + 136);
        c.A2 = p.ReadU32(c.SP + 120);
        c.S6 = 0;
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            p.WriteU32(c.SP + 68, 0);
        } else {
            p.WriteU32(c.SP + 68, 0);
            c.V1 = c.A2;
        }
        c.A0 = p.ReadU32(c.SP + 152);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0) {
            c.A0 = c.V1;
        }
        c.V1 = p.ReadU32(c.SP + 168);
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.A0;
        }
        c.A1 = p.ReadU32(c.SP + 184);
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0) {
            c.A1 = c.V1;
        }
        c.V1 = p.ReadU32(c.SP + 136);
        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.A2;
        }
        c.A0 = p.ReadU32(c.SP + 152);
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.A0 = c.V1;
        }
        c.V1 = p.ReadU32(c.SP + 168);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.A0;
        }
        c.T0 = p.ReadU32(c.SP + 184);
        c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            p.WriteU32(c.SP + 192, c.T0);
        } else {
            p.WriteU32(c.SP + 192, c.T0);
            p.WriteU32(c.SP + 192, c.V1);
        }
        // The first row is clamped up to 0, and the last row down to word GP+0x5C8 - 1; for
        // example, a limit of 64 turns 70 into 63.
        if ((int)c.A1 >= 0) {
            c.V1 = c.A1;
        } else {
            c.V1 = c.A1;
            c.V1 = 0;
        }
        c.A1 = c.V1;
        c.V0 = p.ReadU32(c.GP + 0x5C8);
        c.T0 = p.ReadU32(c.SP + 192);
        c.V1 = c.V0 - 1;
        c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
        if (c.V0 != 0) {
            p.WriteU32(c.SP + 192, c.V1);
        }
        // Converts the first row back to an offset from the position: z = (row << shift) +
        // GP+0x5B8 - posZ, kept as 16 bits. The four 8-byte vectors at SP+80, 88, 96 and 104 act
        // as cell corners: 80 and 104 use z, and 88 and 96 use z + step, where step is the
        // halfword at GP+0x5BC. Example: shift 9, row 2, offset 100 and posZ 600 give 524, and
        // 1036 for a step of 512.
        c.V0 = p.ReadU32(c.GP + 0x5AC);
        c.V1 = p.ReadU16(c.GP + 0x5B8);
        c.A0 = p.ReadU16(c.S5 + 28);
        c.V0 = c.A1 << (byte)(c.V0 & 31);
        c.V1 = c.V1 + c.V0;
        c.V0 = p.ReadU16(c.GP + 0x5BC);
        c.V1 = c.V1 - c.A0;
        p.WriteU16(c.SP + 84, (ushort)c.V1);
        p.WriteU16(c.SP + 108, (ushort)c.V1);
        c.V0 = c.V1 + c.V0;
        p.WriteU16(c.SP + 92, (ushort)c.V0);
        p.WriteU16(c.SP + 100, (ushort)c.V0);
        c.V0 = c.SP + 16;
        // Loads the SP+16 matrix from func_800A45E8 into control registers 0 to 4 for the corner
        // tests.
        c.T4 = p.ReadU32(c.V0);
        c.T5 = p.ReadU32(c.V0 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80051CF0);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80051CF4);
        c.T4 = p.ReadU32(c.V0 + 8);
        c.T5 = p.ReadU32(c.V0 + 12);
        c.T6 = p.ReadU32(c.V0 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80051D04);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80051D08);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x80051D0C);
        c.T0 = p.ReadU32(c.SP + 192);
        c.S2 = c.A1;
        // If the last row is below the first, no row is walked, no table entry is reset, and the
        // count returned is 0.
        c.V0 = (uint)((int)c.T0 < (int)c.S2 ? 1 : 0);
        if (c.V0 != 0) {
            c.FP = c.SP + 48;
        } else {
            c.FP = c.SP + 48;
            // SP+204 and SP+200 hold row-indexed pointers into the halfword tables at 0x800EEBB8
            // and 0x800EECBC; each row advances them by 2.
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x1344;
            c.V1 = c.S2 << 1;
            c.V0 = c.V1 + c.V0;
            p.WriteU32(c.SP + 200, c.V0);
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x1448;
            c.V1 = c.V1 + c.V0;
            p.WriteU32(c.SP + 204, c.V1);
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.T0 = p.ReadU32(c.SP + 204);
                c.V0 = (uint)(short)p.ReadU16(c.T0);
                // The start column is the 0x800EEBB8 entry clamped up to 0. The end column is the
                // 0x800EECBC entry clamped down to word GP+0x5C0 - 1.
                if ((int)c.V0 < 0) {
                    c.V1 = 0;
                } else {
                    c.V1 = 0;
                    c.V1 = c.V0;
                }
                c.T0 = p.ReadU32(c.SP + 200);
                c.V0 = p.ReadU32(c.GP + 0x5C0);
                c.S7 = (uint)(short)p.ReadU16(c.T0);
                c.A0 = c.V0 - 1;
                c.V0 = (uint)((int)c.A0 < (int)c.S7 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S1 = c.V1;
                } else {
                    c.S1 = c.V1;
                    c.S7 = c.A0;
                }
                c.V1 = p.ReadU32(c.GP + 0x5AC);
                c.V0 = p.ReadU16(c.GP + 0x5B4);
                // Corner x values follow the same rule as z: (column << shift) + GP+0x5B4 - posX.
                // Corners 80 and 88 use x, and corners 96 and 104 use x + step.
                c.V1 = c.S1 << (byte)(c.V1 & 31);
                c.V0 = c.V0 + c.V1;
                c.V1 = p.ReadU16(c.S5 + 20);
                c.A0 = p.ReadU16(c.GP + 0x5BC);
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.SP + 80, (ushort)c.V0);
                p.WriteU16(c.SP + 88, (ushort)c.V0);
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.SP + 96, (ushort)c.V0);
                p.WriteU16(c.SP + 104, (ushort)c.V0);
                c.V0 = (uint)((int)c.S7 < (int)c.S1 ? 1 : 0);
                // If the span is empty the columns are skipped, but the row still advances z and
                // resets its table entries.
                if (c.V0 != 0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    // S4 is the next output slot, A2 + count*8. S6 was zeroed earlier and counts
                    // records across all rows.
                    c.S3 = c.V0 - 0x15FC;
                    c.T0 = p.ReadU32(c.SP + 256);
                    c.V0 = c.S6 << 3;
                    c.S4 = c.V0 + c.T0;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = p.ReadU32(c.GP + 0x5C0);
                        {
                            // The cell index is row * width + column, where width is the word at
                            // GP+0x5C0; e.g. width 32, row 3 and column 5 give index 101, byte
                            // offset 202 in the table.
                            long __v = (long)(int)c.S2 * (long)(int)c.V0;
                            c.LO = (uint)__v;
                            c.HI = (uint)(__v >> 32);
                        }
                        c.T0 = p.ReadU32(c.SP + 196);
                        c.A0 = p.ReadU32(c.T0 + 0x6C);
                        c.V1 = p.ReadU32(c.A0 + 8);
                        c.T0 = c.LO;
                        c.V0 = c.S1 + c.T0;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = (uint)(short)p.ReadU16(c.V0);
                        c.S0 = p.ReadU16(c.V0);
                        // A negative index means an empty cell, which is skipped. Otherwise the
                        // index selects an 8-byte entry in the array at +12.
                        if ((int)c.V1 < 0) {
                            c.V0 = c.S0 << 3;
                        } else {
                            c.V0 = c.S0 << 3;
                            c.V1 = p.ReadU32(c.A0 + 12);
                            c.S0 = c.V1 + c.V0;
                            c.V1 = p.ReadU16(c.S0 + 2);
                            c.V0 = p.ReadU16(c.S5 + 24);
                            // y is the entry's halfword +2 minus posY, truncated to 16 bits. If it
                            // is zero or negative as a signed 16-bit value, the cell is emitted
                            // without corner tests.
                            c.V1 = c.V1 - c.V0;
                            c.V0 = c.V1 << 16;
                            if ((int)c.V0 <= 0) {
                                p.WriteU16(c.SP + 82, (ushort)c.V1);
                            } else {
                                // Otherwise all four corners take that y and are tested in order
                                // at 80, 88, 96 and 104. After func_800A4E0C fills SP+48..56, a
                                // corner passes when word56 * halfword(0x800EEA06) is not less
                                // than word52 * halfword(0x800EEA08). The first passing corner
                                // emits the cell; if all four fail, the cell is skipped.
                                p.WriteU16(c.SP + 82, (ushort)c.V1);
                                c.A0 = c.SP + 80;
                                c.A1 = c.FP;
                                p.WriteU16(c.SP + 90, (ushort)c.V1);
                                p.WriteU16(c.SP + 98, (ushort)c.V1);
                                p.WriteU16(c.SP + 106, (ushort)c.V1);
                                c.RA = 0x80051E50;
                                func_800A4E0C(c, m);
                                c.V1 = (uint)(short)p.ReadU16(c.S3 + 4);
                                c.V0 = p.ReadU32(c.SP + 52);
                                {
                                    long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)__v;
                                    c.HI = (uint)(__v >> 32);
                                }
                                c.V1 = (uint)(short)p.ReadU16(c.S3 + 2);
                                c.A0 = c.LO;
                                c.V0 = p.ReadU32(c.SP + 56);
                                {
                                    long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)__v;
                                    c.HI = (uint)(__v >> 32);
                                }
                                c.V1 = c.LO;
                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.A0 = c.SP + 88;
                                } else {
                                    c.A0 = c.SP + 88;
                                    c.A1 = c.FP;
                                    c.RA = 0x80051E8C;
                                    func_800A4E0C(c, m);
                                    c.V1 = (uint)(short)p.ReadU16(c.S3 + 4);
                                    c.V0 = p.ReadU32(c.SP + 52);
                                    {
                                        long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                        c.LO = (uint)__v;
                                        c.HI = (uint)(__v >> 32);
                                    }
                                    c.V1 = (uint)(short)p.ReadU16(c.S3 + 2);
                                    c.A0 = c.LO;
                                    c.V0 = p.ReadU32(c.SP + 56);
                                    {
                                        long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                        c.LO = (uint)__v;
                                        c.HI = (uint)(__v >> 32);
                                    }
                                    c.V1 = c.LO;
                                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.A0 = c.SP + 96;
                                    } else {
                                        c.A0 = c.SP + 96;
                                        c.A1 = c.FP;
                                        c.RA = 0x80051EC8;
                                        func_800A4E0C(c, m);
                                        c.V1 = (uint)(short)p.ReadU16(c.S3 + 4);
                                        c.V0 = p.ReadU32(c.SP + 52);
                                        {
                                            long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                            c.LO = (uint)__v;
                                            c.HI = (uint)(__v >> 32);
                                        }
                                        c.V1 = (uint)(short)p.ReadU16(c.S3 + 2);
                                        c.A0 = c.LO;
                                        c.V0 = p.ReadU32(c.SP + 56);
                                        {
                                            long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                            c.LO = (uint)__v;
                                            c.HI = (uint)(__v >> 32);
                                        }
                                        c.V1 = c.LO;
                                        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.A0 = c.SP + 104;
                                        } else {
                                            c.A0 = c.SP + 104;
                                            c.A1 = c.FP;
                                            c.RA = 0x80051F04;
                                            func_800A4E0C(c, m);
                                            c.V1 = (uint)(short)p.ReadU16(c.S3 + 4);
                                            c.V0 = p.ReadU32(c.SP + 52);
                                            {
                                                long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                                c.LO = (uint)__v;
                                                c.HI = (uint)(__v >> 32);
                                            }
                                            c.V1 = (uint)(short)p.ReadU16(c.S3 + 2);
                                            c.A0 = c.LO;
                                            c.V0 = p.ReadU32(c.SP + 56);
                                            {
                                                long __v = (long)(int)c.V0 * (long)(int)c.V1;
                                                c.LO = (uint)__v;
                                                c.HI = (uint)(__v >> 32);
                                            }
                                            c.V1 = c.LO;
                                            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                            if (c.V0 != 0) {
                                                goto L_80052BB8;
                                            }
                                        }
                                    }
                                }
                            }
                            // Emits halfword 0 of the entry with bit 15 cleared and word +4 of the
                            // entry. It then appends the entry's address to the list at 0x80300000
                            // and sets bit 15 in the entry.
                            c.V0 = p.ReadU16(c.S0);
                            c.V0 = c.V0 & 0x7FFF;
                            p.WriteU16(c.S4, (ushort)c.V0);
                            c.V0 = p.ReadU32(c.S0 + 4);
                            c.V1 = c.S6 << 2;
                            p.WriteU32(c.S4 + 4, c.V0);
                            c.V0 = 0x800F0000;
                            c.V0 = 0x80300000;
                            c.V1 = c.V1 + c.V0;
                            p.WriteU32(c.V1, c.S0);
                            c.V0 = p.ReadU16(c.S0);
                            c.S6 = c.S6 + 1;
                            c.V0 = c.V0 | 0x8000;
                            p.WriteU16(c.S0, (ushort)c.V0);
                            c.T0 = p.ReadU32(c.SP + 252);
                            // The count is compared unsigned against the limit at SP+252 after the
                            // write, so a limit of 0 still lets one record through. Reaching the
                            // limit jumps out with the current row's entries not yet reset.
                            c.V0 = (uint)(c.S6 < c.T0 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.S4 = c.S4 + 8;
                                goto L_800521A0;
                            }
                            c.S4 = c.S4 + 8;
                        }
                    L_80052BB8:
                        c.S1 = c.S1 + 1;
                        c.V0 = p.ReadU16(c.SP + 80);
                        c.A0 = p.ReadU16(c.GP + 0x5BC);
                        c.V1 = p.ReadU16(c.SP + 88);
                        c.V0 = c.V0 + c.A0;
                        p.WriteU16(c.SP + 80, (ushort)c.V0);
                        c.V0 = p.ReadU16(c.SP + 96);
                        c.V1 = c.V1 + c.A0;
                        p.WriteU16(c.SP + 88, (ushort)c.V1);
                        c.V1 = p.ReadU16(c.SP + 104);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 + c.A0;
                        p.WriteU16(c.SP + 96, (ushort)c.V0);
                        c.V0 = (uint)((int)c.S7 < (int)c.S1 ? 1 : 0);
                        if (c.V0 != 0) {
                            break;
                        }
                        p.WriteU16(c.SP + 104, (ushort)c.V1);
                    }
                    p.WriteU16(c.SP + 104, (ushort)c.V1);
                }
                // Next row: z of the corners grows by step, and the row's start and end entries
                // are reset to 0x7FFF and -0x8000 before both pointers advance.
                c.V0 = p.ReadU16(c.SP + 84);
                c.A0 = p.ReadU16(c.GP + 0x5BC);
                c.V1 = p.ReadU16(c.SP + 92);
                c.T0 = p.ReadU32(c.SP + 204);
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.SP + 84, (ushort)c.V0);
                c.V0 = p.ReadU16(c.SP + 100);
                c.V1 = c.V1 + c.A0;
                p.WriteU16(c.SP + 92, (ushort)c.V1);
                c.V1 = p.ReadU16(c.SP + 108);
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A0;
                p.WriteU16(c.SP + 100, (ushort)c.V0);
                c.V0 = 0x7FFFu;
                p.WriteU16(c.SP + 108, (ushort)c.V1);
                p.WriteU16(c.T0, (ushort)c.V0);
                c.T0 = p.ReadU32(c.SP + 200);
                c.V0 = 0xFFFF8000u;
                p.WriteU16(c.T0, (ushort)c.V0);
                c.T0 = c.T0 + 2;
                p.WriteU32(c.SP + 200, c.T0);
                c.T0 = p.ReadU32(c.SP + 204);
                c.T0 = c.T0 + 2;
                p.WriteU32(c.SP + 204, c.T0);
                c.T0 = p.ReadU32(c.SP + 192);
                c.S2 = c.S2 + 1;
                c.V0 = (uint)((int)c.T0 < (int)c.S2 ? 1 : 0);
            } while (c.V0 == 0);
        L_800521A0:
            c.T0 = p.ReadU32(c.SP + 192);
            c.V0 = (uint)((int)c.T0 < (int)c.S2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 0x800F0000;
            } else {
                c.V0 = 0x800F0000;
                c.A2 = 0x7FFFu;
                c.A1 = 0xFFFF8000u;
                c.V0 = c.V0 - 0x1344;
                c.V1 = c.S2 << 1;
                c.A0 = c.V1 + c.V0;
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 0x1448;
                c.V1 = c.V1 + c.V0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    p.WriteU16(c.V1, (ushort)c.A2);
                    p.WriteU16(c.A0, (ushort)c.A1);
                    c.A0 = c.A0 + 2;
                    c.T0 = p.ReadU32(c.SP + 192);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.T0 < (int)c.S2 ? 1 : 0);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.V1 = c.V1 + 2;
                }
                c.V1 = c.V1 + 2;
            }
        }
        c.V1 = 0x800F0000;
        c.V1 = 0x80300000;
        // Writes a zero word after the last appended address, returns the record count in V0, and
        // restores the saved registers and stack pointer.
        c.V0 = c.S6 << 2;
        c.V0 = c.V0 + c.V1;
        p.WriteU32(c.V0, 0);
        c.V0 = c.S6;
        c.RA = p.ReadU32(c.SP + 244);
        c.FP = p.ReadU32(c.SP + 240);
        c.S7 = p.ReadU32(c.SP + 236);
        c.S6 = p.ReadU32(c.SP + 232);
        c.S5 = p.ReadU32(c.SP + 228);
        c.S4 = p.ReadU32(c.SP + 224);
        c.S3 = p.ReadU32(c.SP + 220);
        c.S2 = p.ReadU32(c.SP + 216);
        c.S1 = p.ReadU32(c.SP + 212);
        c.S0 = p.ReadU32(c.SP + 208);
        c.SP = c.SP + 248;
    }
}
