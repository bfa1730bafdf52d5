/*
 * Works on structures reached through the pointer word at 0x1F800000+164, with all values passed
 * in CpuContext registers and through the PSMemory view of memory that each method casts m to.
 * func_80012144, func_80012230, func_8001250C_sv and func_80012588_sv share one pattern: a word
 * slot in the object at [[base+164]+144] that holds uint.MaxValue is filled by func_80066E28 only
 * when func_800A43B8 returns a value whose masked low bits are zero, and then another routine is
 * called. func_80012230 goes on to choose between two calls using a squared-distance test over a
 * list of points. func_80012604_sv and func_8001274C fill one and two 40-byte records from a
 * wrapping index. func_8001203C_sv is a loop body that runs until its counter reaches 5, and
 * func_80012600_sv releases a 40-byte frame and dispatches to the address of func_80012604_sv.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
public static partial class MediEvil_sv {
    /// <summary>
    /// One pass over a 32-byte entry indexed by S0, with S1 advanced by 32 each pass; it relies on
    /// the 72-byte stack frame already present on entry and, after the last pass, restores
    /// registers from that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_sv(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        a.WriteU32(c.SP + 24, c.T0);
        c.A1 = (uint)(short)a.ReadU16(c.V0);
        c.A0 = c.SP + 32;
        // Subtracts (x*3)>>8 of the signed halfword x at V0 from A2; for example x=256 gives
        // 768>>8=3, so A2 drops by 3. The shift is arithmetic, so a negative x rounds toward minus
        // infinity.
        c.V1 = c.A1 << 1;
        c.V1 = c.V1 + c.A1;
        c.V1 = (uint)((int)c.V1 >> 8);
        c.A2 = c.A2 - c.V1;
        // A1 becomes S3 + S0*32 + 64, the S0-th 32-byte entry after a 64-byte offset; S0=2 gives
        // S3+128.
        c.A1 = c.S0 << 5;
        // SP+16, +20 and +24 hold the three adjusted values that are copied into S1+84, +88 and
        // +92 after the call.
        a.WriteU32(c.SP + 16, c.A2);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 12);
        c.A1 = c.A1 + 64;
        a.WriteU32(c.SP + 20, c.A3);
        a.WriteU16(c.SP + 32, 0);
        // Applies the same (x*3)>>8 reduction, using the halfword at V0+12, to T0.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 8);
        c.T0 = c.T0 - c.V0;
        a.WriteU32(c.SP + 24, c.T0);
        c.V0 = a.ReadU16(c.T1 + 98);
        c.A1 = c.S3 + c.A1;
        a.WriteU16(c.SP + 36, 0);
        // Third-halfword value: (halfword at T1+98)*64 + S2, masked to 0..4095; for example
        // 10*64+100 gives 740.
        c.V0 = c.V0 << 6;
        c.V0 = c.S2 + c.V0;
        c.V0 = c.V0 & 4095;
        a.WriteU16(c.SP + 34, (ushort)c.V0);
        // A0 points at the three halfwords at SP+32 (0, the masked value, 0) and A1 at the 32-byte
        // entry.
        c.RA = 0x800120A4;
        MediEvil_game.func_800A7A3C(c, m);
        // S2+819 becomes the new S2 for the next pass; here its low 16 bits, sign-extended, also
        // feed the table index.
        c.A1 = c.S2 + 819;
        c.A0 = c.S0 << 2;
        c.A0 = c.S3 + c.A0;
        c.V0 = a.ReadU32(c.S5 + 164);
        c.A0 = a.ReadU32(c.A0 + 24);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Index = (halfword*128 + that sign-extended value) & 2047, scaled by 4 into the table at
        // S4; a halfword of 1 with 819 gives 947, so the entry is at S4+3788.
        c.V1 = c.V1 << 7;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 2047;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S4;
        // The table's signed halfword times 16 plus 49152 goes to +20 of the object pointed to by
        // word S0 of the array at S3+24; a table value of 100 gives 50752.
        c.V0 = (uint)(short)a.ReadU16(c.V1);
        c.V1 = 49152;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.A0 + 20, c.V0);
        c.V0 = a.ReadU32(c.SP + 16);
        a.WriteU32(c.S1 + 84, c.V0);
        c.V0 = a.ReadU32(c.SP + 20);
        c.S2 = c.A1;
        a.WriteU32(c.S1 + 88, c.V0);
        c.V0 = a.ReadU32(c.SP + 24);
        c.S0 = c.S0 + 1;
        a.WriteU32(c.S1 + 92, c.V0);
        // Signed test on the pass counter: while S0 is below 5, S1 steps 32 bytes and control
        // continues in func_80011F70 for another pass; S0 going from 4 to 5 falls through to the
        // exit.
        c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
        if (c.V0 != 0) {
            c.S1 = c.S1 + 32;
            func_80011F70(c, m);
            return;
        }
        c.S1 = c.S1 + 32;
        // Restores RA and S0–S5 from the frame, releases its 72 bytes and returns 0 in V0.
        c.RA = a.ReadU32(c.SP + 64);
        c.S5 = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.V0 = 0;
        c.SP = c.SP + 72;
    }
    
    /// <summary>
    /// Fills the slot at +240 if needed, calls func_80040188, then calls func_80048DB8 and, on a
    /// nonzero result, may call func_80046D74(4,1) and set a word to 65535.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012144(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.V1 = a.ReadU32(c.S0 + 240);
        c.V0 = uint.MaxValue;
        // uint.MaxValue in the slot marks it as empty; a filled slot skips the whole fill step.
        if (c.V1 == c.V0) {
            c.RA = 0x8001217C;
            MediEvil_game.func_800A43B8(c, m);
            // The fill runs only when the low five bits of the returned V0 are all zero; 64
            // passes, 65 does not.
            c.V0 = c.V0 & 31;
            if (c.V0 != 0) {
                c.A0 = 156;
            } else {
                c.A0 = 156;
                c.A1 = 0;
                // Arguments are A0=156, A1=0, A2=[base+164]+36, A3=the slot address, and a fifth
                // word of 0 at SP+16; the returned V0 is stored in the slot.
                c.A2 = a.ReadU32(c.S1 + 164);
                c.A3 = c.S0 + 240;
                a.WriteU32(c.SP + 16, 0);
                c.A2 = c.A2 + 36;
                c.RA = 0x800121A0;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 240, c.V0);
            }
        }
        c.S0 = 0x1F800000;
        c.RA = 0x800121AC;
        MediEvil_game.func_80040188(c, m);
        c.A3 = a.ReadU32(c.S0 + 164);
        // func_80048DB8 receives A0=288, A1=[X+140]+40, A2=X+16 and A3=X+36, where X is the word
        // at base+164.
        c.A0 = 288;
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 0x800121C8;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 != 0) {
            c.V0 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V0 + 140);
            c.V1 = a.ReadU32(c.V0 + 72);
            // The limit is 196608|4095 = 200703, and the unsigned compare skips the call when the
            // word at [[[X+140]+72]+4] is above it; 200703 calls, 200704 skips.
            c.V0 = 196608;
            c.V1 = a.ReadU32(c.V1 + 4);
            c.V0 = c.V0 | 4095;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 4;
            } else {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x80012204;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = a.ReadU32(c.S0 + 164);
                c.V1 = a.ReadU32(c.V0 + 128);
                // After func_80046D74(4,1), the word at [X+128]+108 is set to 65535.
                c.V0 = 65535;
                a.WriteU32(c.V1 + 108, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP = c.SP + 40;
    }
    
    /// <summary>
    /// Fills the slot at +236 if needed, copies a reference point, then either calls func_8004847C
    /// or runs a distance test that sets the flag at S0+228 and picks func_8004A184 or
    /// func_8004A2E0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012230(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.SP = c.SP - 88;
        a.WriteU32(c.SP + 76, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 80, c.RA);
        a.WriteU32(c.SP + 72, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.V1 = a.ReadU32(c.S0 + 236);
        c.V0 = uint.MaxValue;
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000;
        } else {
            c.V0 = 0x800F0000;
            c.RA = 0x80012268;
            MediEvil_game.func_800A43B8(c, m);
            // Uses a mask of 3 here, so the fill with A0=159 runs only when the low two bits are
            // zero.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.V0 = 0x800F0000;
            } else {
                c.V0 = 0x800F0000;
                c.A0 = 159;
                c.A1 = 0;
                c.A2 = a.ReadU32(c.S1 + 164);
                c.A3 = c.S0 + 236;
                a.WriteU32(c.SP + 16, 0);
                c.A2 = c.A2 + 36;
                c.RA = 0x80012290;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 236, c.V0);
                c.V0 = 0x800F0000;
            }
        }
        // Reads the pointer at 0x800F0000-0x24C4 and copies the three words at +36, +40 and +44 of
        // its +1328 object into SP+40..48 as the reference point.
        c.V1 = a.ReadU32(c.V0 - 0x24C4) /* V0 -9412 */;
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.SP + 40, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.V0 = a.ReadU32(c.V0 + 40);
        c.S1 = 0x1F800000;
        a.WriteU32(c.SP + 44, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.SP + 48, c.V0);
        // When the halfword at the end of this pointer chain is zero, it calls func_8004847C with
        // A0 still [base+164] and A1=3, then returns 0 without touching the flag.
        c.V0 = a.ReadU32(c.A0 + 116);
        c.V0 = a.ReadU32(c.V0 + 8);
        c.V0 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU32(c.V0);
        c.V0 = a.ReadU16(c.V0 + 14);
        if (c.V0 != 0) {
            goto L1;
        }
        c.A1 = 3;
        c.RA = 0x80012314;
        MediEvil_game.func_8004847C(c, m);
        c.V0 = 0;
        goto L5;
    L0:
        Interrupts.Poll(c, m);
        c.V0 = 1;
        a.WriteU32(c.S0 + 228, c.V0);
        goto L2;
    L1:
        c.V0 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V0 + 24);
        if (c.V0 == 0) {
            a.WriteU32(c.S0 + 228, (uint)0);
        }
        c.V0 = a.ReadU32(c.S0 + 228);
        if (c.V0 != 0) {
            c.A0 = 0x800E0000;
            goto L3;
        }
        c.A0 = 0x800E0000;
        c.V0 = 0x800F0000;
        // The list pointer is at 0x800F0000-0x1184, and the byte at [list+96]+8 is the entry
        // count; a count of zero skips the loop.
        c.V1 = a.ReadU32(c.V0 - 0x1184) /* V0 -4484 */;
        c.V0 = a.ReadU32(c.V1 + 96);
        c.V0 = a.ReadU8(c.V0 + 8);
        if (c.V0 == 0) {
            c.T2 = 0;
        } else {
            c.T2 = 0;
            c.T1 = c.V1;
            c.T0 = c.T2;
            while (true) {
                Interrupts.Poll(c, m);
                // Entries are 12 bytes apart (T0) in the array at [[list+96]+12], and word +8 of
                // each points to three signed halfwords.
                c.V0 = a.ReadU32(c.T1 + 96);
                c.V0 = a.ReadU32(c.V0 + 12);
                c.V0 = c.T0 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 8);
                c.A1 = (uint)(short)a.ReadU16(c.V0);
                c.V0 = a.ReadU32(c.SP + 40);
                a.WriteU32(c.SP + 24, c.A1);
                c.A1 = c.A1 - c.V0;
                {
                    // The product is formed in 64 bits but only LO is kept, so the sum of the
                    // three squares wraps modulo 2^32.
                    long _temp = (long)(int)c.A1 * (long)(int)c.A1;
                    c.LO = (uint)_temp;
                    c.HI = (uint)(_temp >> 32);
                };
                c.V0 = a.ReadU32(c.T1 + 96);
                c.V0 = a.ReadU32(c.V0 + 12);
                c.V0 = c.T0 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 8);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 2);
                c.V0 = a.ReadU32(c.SP + 44);
                c.T4 = c.LO;
                a.WriteU32(c.SP + 28, c.A0);
                c.A0 = c.A0 - c.V0;
                {
                    long _temp = (long)(int)c.A0 * (long)(int)c.A0;
                    c.LO = (uint)_temp;
                    c.HI = (uint)(_temp >> 32);
                };
                c.V0 = a.ReadU32(c.T1 + 96);
                c.V0 = a.ReadU32(c.V0 + 12);
                c.V0 = c.T0 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 8);
                c.A2 = (uint)(short)a.ReadU16(c.V0 + 4);
                c.V0 = a.ReadU32(c.SP + 48);
                c.T3 = c.LO;
                c.V0 = c.A2 - c.V0;
                {
                    long _temp = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)_temp;
                    c.HI = (uint)(_temp >> 32);
                };
                // A3 = 0xFF63BFFF = -10240001 and V1 = 0x01D4BFFE = 30719998. The unsigned test
                // passes only for a sum in [10240001, 40959999], meaning 3200² < d² < 6400²:
                // d=4000 gives 16000000 and passes, while d=3000 wraps to a huge value and fails.
                c.A3 = 0xFF630000;
                c.A3 = c.A3 | 49151;
                c.V1 = 0x01D40000;
                c.V1 = c.V1 | 49150;
                a.WriteU32(c.SP + 56, c.A1);
                a.WriteU32(c.SP + 60, c.A0);
                a.WriteU32(c.SP + 32, c.A2);
                a.WriteU32(c.SP + 64, c.V0);
                c.V0 = c.T4 + c.T3;
                c.T6 = c.LO;
                c.V0 = c.V0 + c.T6;
                c.V0 = c.V0 + c.A3;
                c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V1 == 0) {
                    // On a match, SP+24..32 keep that entry's coordinates and SP+56..64 its
                    // deltas.
                    c.T2 = c.T2 + 1;
                    goto L0;
                }
                c.T2 = c.T2 + 1;
                c.V0 = a.ReadU32(c.T1 + 96);
                c.V0 = a.ReadU8(c.V0 + 8);
                // Signed compare against the count; when no entry matches, control reaches L2 with
                // the flag unchanged.
                c.V0 = (uint)((int)c.T2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.T0 + 12;
            }
            c.T0 = c.T0 + 12;
        }
    L2:
        c.S0 = 0x1F800000;
        // A nonzero word at [X+140]+24 returns 0 with no call; otherwise func_8004A184 gets
        // A0=SP+24 (the coordinates last stored), A1 and A2 from [X+8]+104 and +108, and
        // A3=[X+140]+28.
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A3 = a.ReadU32(c.V1 + 140);
        c.V0 = a.ReadU32(c.A3 + 24);
        if (c.V0 != 0) {
            c.V0 = 0;
            goto L5;
        }
        c.V0 = 0;
        c.V0 = a.ReadU32(c.V1 + 8);
        c.A0 = c.SP + 24;
        c.A1 = a.ReadU32(c.V0 + 104);
        c.A2 = a.ReadU32(c.V0 + 108);
        c.A3 = c.A3 + 28;
        c.RA = 0x800124AC;
        MediEvil_game.func_8004A184(c, m);
        c.V1 = a.ReadU32(c.S0 + 164);
        goto L4;
    L3:
        c.A0 = c.A0 + 4144;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A2 = 0;
        c.V1 = a.ReadU32(c.V0 + 8);
        c.A3 = a.ReadU32(c.V0 + 140);
        c.V0 = 1025;
        a.WriteU32(c.SP + 16, c.V0);
        c.A1 = a.ReadU32(c.V1 + 112);
        c.A3 = c.A3 + 28;
        c.RA = 0x800124E0;
        MediEvil_game.func_8004A2E0(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
    L4:
        c.V1 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V1 + 24, c.V0);
        c.V0 = (uint)0;
    L5:
        c.RA = a.ReadU32(c.SP + 80);
        c.S1 = a.ReadU32(c.SP + 76);
        c.S0 = a.ReadU32(c.SP + 72);
        c.SP = c.SP + 88;
    }
    
    /// <summary>
    /// Fills the slot at +244 with A0=157 when it is empty and the low five bits are zero, then
    /// calls func_8003FC08.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001250C_sv(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.V1 = a.ReadU32(c.S0 + 244);
        c.V0 = uint.MaxValue;
        if (c.V1 == c.V0) {
            c.RA = 0x80012544;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 31;
            if (c.V0 != 0) {
                c.A0 = 157;
            } else {
                c.A0 = 157;
                c.A1 = 0;
                c.A2 = a.ReadU32(c.S1 + 164);
                c.A3 = c.S0 + 244;
                a.WriteU32(c.SP + 16, 0);
                c.A2 = c.A2 + 36;
                c.RA = 0x80012568;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 244, c.V0);
            }
        }
        c.RA = 0x80012574;
        MediEvil_game.func_8003FC08(c, m);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    
    /// <summary>
    /// Repeats the opening of func_80012144 (slot +240, A0=156), then only calls func_80040188; V0
    /// is left as that call returns it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012588_sv(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.V1 = a.ReadU32(c.S0 + 240);
        c.V0 = uint.MaxValue;
        if (c.V1 == c.V0) {
            c.RA = 0x800125C0;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 31;
            if (c.V0 != 0) {
                c.A0 = 156;
            } else {
                c.A0 = 156;
                c.A1 = 0;
                c.A2 = a.ReadU32(c.S1 + 164);
                c.A3 = c.S0 + 240;
                a.WriteU32(c.SP + 16, 0);
                c.A2 = c.A2 + 36;
                c.RA = 0x800125E4;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 240, c.V0);
            }
        }
        c.RA = 0x800125F0;
        MediEvil_game.func_80040188(c, m);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    
    /// <summary>
    /// 2147558916 is 0x80012604; releases 40 bytes of stack and dispatches there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_sv(CpuContext c, IMemory m) {
        c.SP = c.SP + 40;
        var __target = unchecked((uint)2147558916);
        Dispatcher.Call(c, m, __target);
    }
    
    /// <summary>
    /// Writes one 40-byte record, creating the object's +60 word first if it is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012604_sv(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        // S1 is the word at A0+44; when its +60 word is zero, func_800A403C(0,0) is called and its
        // result is stored there.
        c.S1 = a.ReadU32(c.A0 + 44);
        c.V0 = a.ReadU32(c.S1 + 60);
        if (c.V0 != 0) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.A0 = 0;
            c.A1 = c.A0;
            c.RA = 0x80012640;
            MediEvil_game.func_800A403C(c, m);
            a.WriteU32(c.S1 + 60, c.V0);
            c.V0 = 0x1F800000;
        }
        c.V0 = a.ReadU32(c.V0 + 164);
        c.S3 = 0;
        // S2+20..28 supply the three words that are shifted into the record's first three fields.
        c.S2 = c.V0 + 16;
        L1:
        Interrupts.Poll(c, m);
        // The record index is the halfword at S1+52, and the record lies at [S1+32] + index*40;
        // the stored index then wraps to 0 when it reaches the halfword at S1+24. For example,
        // index 3 uses offset 120 and leaves 4.
        c.V1 = a.ReadU16(c.S1 + 52);
        c.A0 = c.V1 + 1;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = c.V0 << 3;
        a.WriteU16(c.S1 + 52, (ushort)c.A0);
        c.S0 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.S1 + 24);
        c.A0 = c.A0 & 65535;
        if (c.A0 == c.V0) {
            a.WriteU16(c.S1 + 52, (ushort)0);
        }
        c.RA = 0x80012694;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = a.ReadU16(c.S1 + 28);
        c.V1 = a.ReadU16(c.S1 + 30);
        // The range is hi-lo from the halfwords at +30 and +28. When it is zero, no division runs
        // and HI keeps its earlier value; otherwise the signed remainder (negative for a negative
        // V0) is added to lo and stored at +32.
        c.V1 = c.V1 - c.A0;
        if (c.V1 != 0) {
            // This guard keeps int.MinValue / -1 from throwing.
            if (c.V0 == 0x80000000 && c.V1 == 4294967295) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.HI;
        c.A0 = c.A0 + c.V1;
        a.WriteU32(c.S0 + 32, c.A0);
        c.V0 = a.ReadU32(c.S2 + 20);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0, c.V0);
        c.V0 = a.ReadU32(c.S2 + 24);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 4, c.V0);
        c.V0 = a.ReadU32(c.S2 + 28);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 8, c.V0);
        c.RA = 0x800126EC;
        MediEvil_game.func_800A43B8(c, m);
        // (V0&7)-4 in the top halfword gives -4..3 in 16.16 form; +20 is fixed at 0xFFEE0000,
        // which is -18<<16.
        c.V0 = c.V0 & 7;
        c.V0 = c.V0 - 4;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 16, c.V0);
        c.V0 = 0xFFEE0000;
        a.WriteU32(c.S0 + 20, c.V0);
        c.RA = 0x80012708;
        MediEvil_game.func_800A43B8(c, m);
        // S3 counts down and the loop ends when the decrement gives 0xFFFF; starting at 0, as
        // here, it runs one pass.
        c.V1 = c.S3 - 1;
        c.S3 = c.V1;
        c.V0 = c.V0 & 7;
        c.V0 = c.V0 - 4;
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & 65535;
        a.WriteU32(c.S0 + 24, c.V0);
        c.V0 = 65535;
        if (c.V1 != c.V0) {
            goto L1;
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    
    /// <summary>
    /// Runs the same record-writing body as func_80012604_sv twice (S3 starts at 1), without the
    /// +60 fill, and stores 0xFFE80000 (-24&lt;&lt;16) at +20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001274C(CpuContext c, IMemory m) {
        PSMemory a;
        a = (PSMemory) m;
        
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S3);
        c.S3 = 1;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.S1 = a.ReadU32(c.A0 + 44);
        c.S2 = c.V0 + 16;
        L1:
        Interrupts.Poll(c, m);
        c.V1 = a.ReadU16(c.S1 + 52);
        c.A0 = c.V1 + 1;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = c.V0 << 3;
        a.WriteU16(c.S1 + 52, (ushort)c.A0);
        c.S0 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.S1 + 24);
        c.A0 = c.A0 & 65535;
        if (c.A0 == c.V0) {
            a.WriteU16(c.S1 + 52, (ushort)0);
        }
        c.RA = 0x800127B8;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = a.ReadU16(c.S1 + 28);
        c.V1 = a.ReadU16(c.S1 + 30);
        c.V1 = c.V1 - c.A0;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 4294967295) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.HI;
        c.A0 = c.A0 + c.V1;
        a.WriteU32(c.S0 + 32, c.A0);
        c.V0 = a.ReadU32(c.S2 + 20);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0, c.V0);
        c.V0 = a.ReadU32(c.S2 + 24);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 4, c.V0);
        c.V0 = a.ReadU32(c.S2 + 28);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 8, c.V0);
        c.RA = 0x80012810;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 7;
        c.V0 = c.V0 - 4;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 16, c.V0);
        c.V0 = 0xFFE80000;
        a.WriteU32(c.S0 + 20, c.V0);
        c.RA = 0x8001282C;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.S3 - 1;
        c.S3 = c.V1;
        c.V0 = c.V0 & 7;
        c.V0 = c.V0 - 4;
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 & 65535;
        a.WriteU32(c.S0 + 24, c.V0);
        c.V0 = 65535;
        if (c.V1 != c.V0) {
            goto L1;
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
