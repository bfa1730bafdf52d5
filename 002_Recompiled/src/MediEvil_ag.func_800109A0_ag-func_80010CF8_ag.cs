/*
 * Runs four stages of a sequence that share a state word at S1+752 and a counter at S1+748, and
 * act on an object at S2 whose words at +36, +40 and +44 are used as coordinates. func_800109A0_ag
 * sets the state to 1 and attaches results of func_80048548 to objects 0xAE88–0xAE8A.
 * func_80010A6C releases those results and sets the state to 2 once S2 comes within range of a
 * fixed point. func_80010C18_ag sets the state to 3 when its counter reaches 37, and
 * func_80010CF8_ag sets it to 4 after ten ticks. Each method ends with the same tail, which emits
 * two entries through func_80029338 while the state is 2 or 3, then restores S0–S6 and RA from an
 * 88-byte frame and pops it. Each method must therefore be entered with SP, S1 and S2 already set
 * up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ag {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800109A0_ag(CpuContext c, IMemory m) {
        // The cast exposes the byte, halfword and word accessors used below, while every callee
        // still receives the original m.
        PSMemory mem = (PSMemory)m;
        // S3 takes the byte at 0x800F0000 - 5818 (0x800EE946). Only the value 1 runs the setup;
        // any other value goes straight to the shared tail.
        c.V0 = 0x800F0000u;
        c.S3 = mem.ReadU8(c.V0 - 5818);
        c.V0 = 1;
        if (c.S3 != c.V0) {
            c.A0 = 0xAE88;
        } else {
            // The same pattern runs for 0xAE88, 0xAE89 and 0xAE8A. It looks the object up with
            // func_80049B64(id, 10), keeps the pointer found at its +144, calls func_80048548(62,
            // 0) and stores that result at the pointer's +40. func_80010A6C later hands each +40
            // value to func_8006820C and resets it to 0xFFFFFFFF.
            c.A0 = 0xAE88;
            c.A1 = 10;
            // RA is loaded with the matching return address before every call, so the register
            // state a callee sees is the same as in a real call.
            c.RA = 0x800109BC;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62;
            // The pointer is moved into S0 before the second call because func_80048548 overwrites
            // V0. The S registers are callee-saved under the MIPS convention.
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A1 = 0;
            c.RA = 0x800109CC;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 0xAE89;
            c.A1 = 10;
            // V0 still holds func_80048548's result here, because loading A0 and A1 for the next
            // lookup does not touch it.
            mem.WriteU32(c.S0 + 40, c.V0);
            c.RA = 0x800109DC;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62;
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A1 = 0;
            c.RA = 0x800109EC;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 0xAE8A;
            c.A1 = 10;
            mem.WriteU32(c.S0 + 40, c.V0);
            c.RA = 0x800109FC;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62;
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A1 = 0;
            c.RA = 0x80010A0C;
            MediEvil_game.func_80048548(c, m);
            // 0xAE69 and then 0xAE6A are looked up through func_8005BBE0 instead. A zero result is
            // skipped; otherwise bit 0 of the word at +40 is cleared with mask 0xFFFFFFFE.
            c.A0 = 0xAE69;
            mem.WriteU32(c.S0 + 40, c.V0);
            c.RA = 0x80010A18;
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = c.V0;
            // This null check guards the +40 access, so a missing object leaves nothing to clear.
            if (c.A0 == 0) {
                c.V1 = 0xFFFFFFFEu;
            } else {
                c.V1 = 0xFFFFFFFEu;
                c.V0 = mem.ReadU32(c.A0 + 40);
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 40, c.V0);
            }
            // This is the same clear-bit-0 step as for 0xAE69, guarded by the same null check.
            c.A0 = 0xAE6A;
            c.RA = 0x80010A3C;
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0) {
                c.V1 = 0xFFFFFFFEu;
            } else {
                c.V1 = 0xFFFFFFFEu;
                c.V0 = mem.ReadU32(c.A0 + 40);
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 40, c.V0);
            }
            // This branch only runs when S3 is 1, so this write sets the state to 1. With state 1
            // the tail below emits nothing on this call.
            mem.WriteU32(c.S1 + 752, c.S3);
            c.A0 = 0;
            c.RA = 0x80010A64;
            // func_80026E20 is called with A0=0 here; func_80010C18_ag calls it with A0=1 when it
            // moves to state 3.
            MediEvil_game.func_80026E20(c, m);
        }
        // This is the shared tail. The comparisons are unsigned, so emission happens only for 2 <=
        // state < 4, and a value such as 0xFFFFFFFF counts as 4 or more.
        c.V1 = mem.ReadU32(c.S1 + 752);
        c.V0 = (uint)(c.V1 < 4 ? 1 : 0);
        if (c.V0 == 0) {
            // When the state is 4 or more, only V0 is set before the registers are restored.
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                // States 0 and 1 only clear S0 and emit nothing.
                c.S0 = 0;
            } else {
                c.S0 = 0;
                // With r standing for each new result of func_800A43B8, every pass builds three
                // stack blocks. Words at SP+16/20/24 are the S2+36/40/44 values shifted by (r &
                // 0x3F) - 31, a range of -31 to 32; for example r=0x45 gives 5 - 31 = -26.
                // SP+32/36/40 hold 0, ((r & 7) + 5) << 16 (5 to 12 in the upper half) and 0. The
                // bytes at SP+48/49 are (r & 0x3F) + 0x40 (64 to 127), and SP+50 is 10.
                do {
                    // Pending interrupts are polled once at the top of every pass.
                    Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, c.V1);
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 0x1F;
                    mem.WriteU32(c.SP + 32, 0);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.RA = 0x80010EA4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, c.V0);
                    mem.WriteU32(c.SP + 40, 0);
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 48, (byte)c.V0);
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    // A0–A2 point at the three blocks and A3 is 1. The blocks lie in the frame
                    // below the saved-register area that starts at SP+56.
                    c.A0 = c.SP + 16;
                    c.A1 = c.SP + 32;
                    c.A2 = c.SP + 48;
                    c.A3 = 1;
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 49, (byte)c.V0);
                    c.V0 = 10;
                    mem.WriteU8(c.SP + 50, (byte)c.V0);
                    c.RA = 0x80010EF4;
                    MediEvil_game.func_80029338(c, m);
                    // S0 counts passes. Shifting left and then arithmetic-right by 16 sign-extends
                    // its low halfword, so the loop runs exactly twice, for S0 = 0 and 1.
                    c.V0 = c.S0 + 1;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // This restores RA and S0–S6 from SP+56..84 and releases 88 bytes. The method never
        // allocated this frame, so it relies on the frame being in place on entry, and the
        // restored S1 and S2 replace the ones the body used.
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A6C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // func_80014184's result is kept in S6. Only 1 continues, and that same 1 is later stored
        // as a byte at 0x800F0000 - 5823 (0x800EE941).
        c.RA = 0x80010A74;
        func_80014184(c, m);
        c.S6 = c.V0;
        c.V0 = 1;
        if (c.S6 == c.V0) {
            // V1 is the pointer at S2+128. The words at its +72, +76 and +80 must all be zero
            // before the distance test runs.
            c.V1 = mem.ReadU32(c.S2 + 128);
            c.V0 = mem.ReadU32(c.V1 + 72);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.V1 + 76);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.V1 + 80);
                    if (c.V0 != 0) {
                        c.V0 = 0xFFFFE04Bu;
                    } else {
                        // dx is -8117 - [S2+36], using 0xFFFFE04B as a signed value. dz is -12196
                        // - [S2+44].
                        c.V0 = 0xFFFFE04Bu;
                        c.V1 = mem.ReadU32(c.S2 + 36);
                        c.V0 = c.V0 - c.V1;
                        // The square is formed in 64 bits and split into LO and HI, but only LO is
                        // used. Each square is therefore kept modulo 2^32, and the test works as a
                        // distance check only while the sum fits in a signed 32-bit int.
                        long productX = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        c.V1 = mem.ReadU32(c.S2 + 44);
                        c.A0 = c.LO;
                        c.V0 = 0xFFFFD05Cu;
                        c.V0 = c.V0 - c.V1;
                        long productZ = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)productZ;
                        c.HI = (uint)(productZ >> 32);
                        c.V1 = c.LO;
                        c.V0 = c.A0 + c.V1;
                        // The test passes when dx² + dz² < 16384, a distance below 128. For
                        // example, [S2+36] = -8200 and [S2+44] = -12150 give dx=83 and dz=-46, and
                        // 6889 + 2116 = 9005 passes.
                        c.V0 = (uint)((int)c.V0 < 16384 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.A0 = 0xAE88;
                        } else {
                            // For each of the three objects, the lookup uses A1=1 rather than 10.
                            // The step clears bit 0x1000 of +80 and bit 0x40 of +76, then releases
                            // the value at +40 of the pointer found at +144.
                            c.A0 = 0xAE88;
                            c.A1 = 1;
                            c.RA = 0x80010AFC;
                            MediEvil_game.func_80049B64(c, m);
                            c.A0 = c.V0;
                            // S5 and S4 hold the two masks and S3 holds the empty marker
                            // 0xFFFFFFFF, so all three survive the calls and serve all three
                            // objects.
                            c.S5 = 0xFFFFEFFFu;
                            c.V0 = mem.ReadU32(c.A0 + 80);
                            c.S4 = 0xFFFFFFBFu;
                            c.V0 = c.V0 & c.S5;
                            mem.WriteU32(c.A0 + 80, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 76);
                            c.S0 = mem.ReadU32(c.A0 + 144);
                            c.V0 = c.V0 & c.S4;
                            mem.WriteU32(c.A0 + 76, c.V0);
                            c.A0 = mem.ReadU32(c.S0 + 40);
                            c.S3 = 0xFFFFFFFF;
                            // A slot already at 0xFFFFFFFF is skipped, so an empty slot never
                            // reaches func_8006820C. Otherwise the stored value goes to
                            // func_8006820C with A1=1 and the slot is reset.
                            if (c.A0 != c.S3) {
                                c.A1 = 1;
                                c.RA = 0x80010B3C;
                                MediEvil_game.func_8006820C(c, m);
                                mem.WriteU32(c.S0 + 40, c.S3);
                            }
                            c.A0 = 0xAE89;
                            c.A1 = 1;
                            c.RA = 0x80010B4C;
                            MediEvil_game.func_80049B64(c, m);
                            c.A0 = c.V0;
                            c.S0 = mem.ReadU32(c.A0 + 144);
                            c.V0 = mem.ReadU32(c.A0 + 80);
                            c.V1 = mem.ReadU32(c.A0 + 76);
                            c.V0 = c.V0 & c.S5;
                            c.V1 = c.V1 & c.S4;
                            mem.WriteU32(c.A0 + 80, c.V0);
                            mem.WriteU32(c.A0 + 76, c.V1);
                            c.A0 = mem.ReadU32(c.S0 + 40);
                            if (c.A0 != c.S3) {
                                c.A1 = 1;
                                c.RA = 0x80010B84;
                                MediEvil_game.func_8006820C(c, m);
                                mem.WriteU32(c.S0 + 40, c.S3);
                            }
                            c.A0 = 0xAE8A;
                            c.A1 = 1;
                            c.RA = 0x80010B94;
                            MediEvil_game.func_80049B64(c, m);
                            c.A0 = c.V0;
                            c.S0 = mem.ReadU32(c.A0 + 144);
                            c.V0 = mem.ReadU32(c.A0 + 80);
                            c.V1 = mem.ReadU32(c.A0 + 76);
                            c.V0 = c.V0 & c.S5;
                            c.V1 = c.V1 & c.S4;
                            mem.WriteU32(c.A0 + 80, c.V0);
                            mem.WriteU32(c.A0 + 76, c.V1);
                            c.A0 = mem.ReadU32(c.S0 + 40);
                            if (c.A0 == c.S3) {
                                c.A2 = 0x08000000;
                            } else {
                                // A2 is loaded again after the call because argument registers are
                                // not preserved across calls.
                                c.A2 = 0x08000000;
                                c.A1 = 1;
                                c.RA = 0x80010BCC;
                                MediEvil_game.func_8006820C(c, m);
                                mem.WriteU32(c.S0 + 40, c.S3);
                                c.A2 = 0x08000000;
                            }
                            // 0x08000000 | 0xC0 gives 0x080000C0, which is ORed into S2+80, and
                            // bit 8 is ORed into S2+84. Both writes set bits without clearing any.
                            c.A2 = c.A2 | 0xC0;
                            c.A0 = 162;
                            c.A1 = 1;
                            c.V0 = mem.ReadU32(c.S2 + 80);
                            c.V1 = mem.ReadU32(c.S2 + 84);
                            c.V0 = c.V0 | c.A2;
                            c.V1 = c.V1 | 8;
                            mem.WriteU32(c.S2 + 80, c.V0);
                            c.V0 = 2;
                            mem.WriteU32(c.S2 + 84, c.V1);
                            // The state becomes 2 and the counter is reset to 0, so the tail emits
                            // its two entries on this same call.
                            mem.WriteU32(c.S1 + 752, c.V0);
                            c.V0 = 0x800F0000u;
                            mem.WriteU32(c.S1 + 748, 0);
                            mem.WriteU8(c.V0 - 5823, (byte)c.S6);
                            c.RA = 0x80010C10;
                            // func_80048548 is called with A0=162 and A1=1, and its result is not
                            // stored.
                            MediEvil_game.func_80048548(c, m);
                        }
                    }
                }
            }
        }
        // This is the same tail as in func_800109A0_ag; after the switch above the state is 2
        // here.
        c.V1 = mem.ReadU32(c.S1 + 752);
        c.V0 = (uint)(c.V1 < 4 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, c.V1);
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 0x1F;
                    mem.WriteU32(c.SP + 32, 0);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.RA = 0x80010EA4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, c.V0);
                    mem.WriteU32(c.SP + 40, 0);
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 48, (byte)c.V0);
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.SP + 16;
                    c.A1 = c.SP + 32;
                    c.A2 = c.SP + 48;
                    c.A3 = 1;
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 49, (byte)c.V0);
                    c.V0 = 10;
                    mem.WriteU8(c.SP + 50, (byte)c.V0);
                    c.RA = 0x80010EF4;
                    MediEvil_game.func_80029338(c, m);
                    c.V0 = c.S0 + 1;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C18_ag(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The counter is compared as a signed value. Values 0–29 take the else branch, 30–36 only
        // count, and 37 switches to state 3.
        c.V1 = mem.ReadU32(c.S1 + 748);
        c.V0 = (uint)((int)c.V1 < 30 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 37;
            if (c.V1 != c.V0) {
                // The counter rises from 30 to 37 here with no other work, so the switch happens
                // on the eighth call after the count reaches 30.
                c.V0 = c.V1 + 1;
                mem.WriteU32(c.S1 + 748, c.V0);
            } else {
                c.V0 = c.V1 + 1;
                // func_80047F60(S2), then func_800485EC, then func_80047F98 is the same bracket
                // used on every other path that calls func_800485EC.
                c.A0 = c.S2;
                c.RA = 0x80010C80;
                MediEvil_game.func_80047F60(c, m);
                // This uses the fixed coordinates (566, 350, 4240) with A3=1.
                c.A0 = 566;
                c.A1 = 350;
                c.A2 = 4240;
                c.A3 = 1;
                c.RA = 0x80010C94;
                MediEvil_game.func_800485EC(c, m);
                c.RA = 0x80010C9C;
                MediEvil_game.func_80047F98(c, m);
                // A0 = 0x80010000 + 31020 = 0x8001792C, passed to func_80064148 with A1=0.
                c.A0 = 0x80010000;
                c.A0 = c.A0 + 31020;
                c.A1 = 0;
                // 4096 goes into the words at S2+16 and +24 and the halfword at +32, and the words
                // at +20 and +28 are cleared.
                c.V0 = 4096;
                mem.WriteU32(c.S2 + 16, c.V0);
                mem.WriteU32(c.S2 + 20, 0);
                mem.WriteU32(c.S2 + 24, c.V0);
                mem.WriteU32(c.S2 + 28, 0);
                mem.WriteU16(c.S2 + 32, (ushort)c.V0);
                c.RA = 0x80010CC4;
                MediEvil_game.func_80064148(c, m);
                c.A0 = 1;
                c.V0 = 3;
                // The state becomes 3 and the counter is reset. +756 gets 350 << 16 (0x015E0000)
                // and +760 gets 4240 << 16 (0x10900000), matching the coordinates just used, and
                // func_80010CF8_ag reads back their upper halves.
                mem.WriteU32(c.S1 + 752, c.V0);
                c.V0 = 0x015E0000;
                mem.WriteU32(c.S1 + 756, c.V0);
                c.V0 = 0x10900000;
                mem.WriteU32(c.S1 + 748, 0);
                mem.WriteU32(c.S1 + 760, c.V0);
                c.RA = 0x80010CE8;
                // func_80026E20 is called with A0=1.
                MediEvil_game.func_80026E20(c, m);
            }
        } else {
            c.V0 = 37;
            c.A0 = c.S2;
            c.RA = 0x80010C34;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 0;
            c.A1 = 1216;
            // The old counter goes in A3 before the increment, so the calls are func_8005AF44(0,
            // 1216, 30, n) for n = 0 to 29.
            c.V0 = mem.ReadU32(c.S1 + 748);
            c.A2 = 30;
            c.A3 = c.V0;
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.S1 + 748, c.V0);
            c.RA = 0x80010C54;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1;
            // The result is arithmetic-shifted right by 16 and subtracted from S2+40. Only the
            // middle coordinate is offset; +36 and +44 are passed unchanged.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32(c.S2 + 36);
            c.A1 = mem.ReadU32(c.S2 + 40);
            c.A2 = mem.ReadU32(c.S2 + 44);
            c.A1 = c.A1 - c.V0;
            c.RA = 0x80010E08;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 0x80010E10;
            MediEvil_game.func_80047F98(c, m);
        }
        // Shared tail: because the state is 3 after the switch, two entries are emitted on that
        // same call.
        c.V1 = mem.ReadU32(c.S1 + 752);
        c.V0 = (uint)(c.V1 < 4 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, c.V1);
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 0x1F;
                    mem.WriteU32(c.SP + 32, 0);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.RA = 0x80010EA4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, c.V0);
                    mem.WriteU32(c.SP + 40, 0);
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 48, (byte)c.V0);
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.SP + 16;
                    c.A1 = c.SP + 32;
                    c.A2 = c.SP + 48;
                    c.A3 = 1;
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 49, (byte)c.V0);
                    c.V0 = 10;
                    mem.WriteU8(c.SP + 50, (byte)c.V0);
                    c.RA = 0x80010EF4;
                    MediEvil_game.func_80029338(c, m);
                    c.V0 = c.S0 + 1;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CF8_ag(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // func_8005AF44(1, 730, 10, counter) returns a value that is subtracted from the word at
        // S1+756.
        c.A0 = 1;
        c.A1 = 730;
        c.A3 = mem.ReadU32(c.S1 + 748);
        c.A2 = 10;
        c.RA = 0x80010D0C;
        MediEvil_game.func_8005AF44(c, m);
        // The counter is read again before it is incremented, so both calls get the same n. This
        // result, from func_8005AF44(3, 330, 10, n), is added to S1+760.
        c.A0 = 3;
        c.A1 = 330;
        c.A2 = 10;
        c.V1 = mem.ReadU32(c.S1 + 756);
        c.A3 = mem.ReadU32(c.S1 + 748);
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.S1 + 756, c.V1);
        c.RA = 0x80010D2C;
        MediEvil_game.func_8005AF44(c, m);
        c.V1 = mem.ReadU32(c.S1 + 760);
        c.A0 = mem.ReadU32(c.S1 + 748);
        c.V1 = c.V1 + c.V0;
        // The counter is incremented and then tested. For example, the tenth call reads 9 and
        // stores 10, and 10 < 10 fails, so the state becomes 4 and the counter returns to 0. The
        // calls therefore see n = 0 to 9.
        c.A0 = c.A0 + 1;
        mem.WriteU32(c.S1 + 748, c.A0);
        c.A0 = (uint)((int)c.A0 < 10 ? 1 : 0);
        if (c.A0 != 0) {
            // +760 is written on both paths, so the last tick's motion is kept even when the state
            // changes.
            mem.WriteU32(c.S1 + 760, c.V1);
        } else {
            mem.WriteU32(c.S1 + 760, c.V1);
            c.V0 = 4;
            mem.WriteU32(c.S1 + 752, c.V0);
            mem.WriteU32(c.S1 + 748, 0);
        }
        c.A0 = c.S2;
        c.RA = 0x80010DF0;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = mem.ReadU32(c.S2 + 36);
        // The halfwords at +758 and +762 are the little-endian upper halves of the words at +756
        // and +760, sign-extended. For example, 0x015E0000 reads as 350.
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 758);
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 762);
        c.A3 = 1;
        c.RA = 0x80010E08;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x80010E10;
        MediEvil_game.func_80047F98(c, m);
        // Shared tail: on the tick that sets state 4 nothing is emitted; on earlier ticks the
        // state is still 3 and two entries are emitted.
        c.V1 = mem.ReadU32(c.S1 + 752);
        c.V0 = (uint)(c.V1 < 4 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x80010E58;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 36);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x80010E70;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 40);
                    c.V0 = c.V0 - 0x1F;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 20, c.V1);
                    c.RA = 0x80010E88;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V1 = mem.ReadU32(c.S2 + 44);
                    c.V0 = c.V0 - 0x1F;
                    mem.WriteU32(c.SP + 32, 0);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.RA = 0x80010EA4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 5;
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.SP + 36, c.V0);
                    mem.WriteU32(c.SP + 40, 0);
                    c.RA = 0x80010EBC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 48, (byte)c.V0);
                    c.RA = 0x80010ECC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.SP + 16;
                    c.A1 = c.SP + 32;
                    c.A2 = c.SP + 48;
                    c.A3 = 1;
                    c.V0 = c.V0 & 0x3F;
                    c.V0 = c.V0 + 0x40;
                    mem.WriteU8(c.SP + 49, (byte)c.V0);
                    c.V0 = 10;
                    mem.WriteU8(c.SP + 50, (byte)c.V0);
                    c.RA = 0x80010EF4;
                    MediEvil_game.func_80029338(c, m);
                    c.V0 = c.S0 + 1;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // This is the same frame release as in the other three methods.
        c.RA = mem.ReadU32(c.SP + 84);
        c.S6 = mem.ReadU32(c.SP + 80);
        c.S5 = mem.ReadU32(c.SP + 76);
        c.S4 = mem.ReadU32(c.SP + 72);
        c.S3 = mem.ReadU32(c.SP + 68);
        c.S2 = mem.ReadU32(c.SP + 64);
        c.S1 = mem.ReadU32(c.SP + 60);
        c.S0 = mem.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }
}
