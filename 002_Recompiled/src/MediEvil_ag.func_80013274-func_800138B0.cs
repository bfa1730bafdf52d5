/*
 * Routines that each act on one object whose address is kept in the word at 0x1F8800A4, called P
 * below, on Q (the pointer at P+0xC) and on R (the record whose address is at P+0x90). Every
 * routine runs on the shared CpuContext registers and PSMemory: arguments go in A0 to A3 with
 * further ones at SP+0x10 and up, results come back in V0, and frames save RA and any S register
 * used before restoring them on exit. State moves between routines through memory: flag words at
 * P+0x4C, P+0x50 and P+0x54, a state value at P+0x5C tested for 6 and 11, halfwords at R+0 and
 * R+2, a word at R+4 that is 0xFFFFFFFF when empty, and a word at R+8. func_80013458 fills R+4 and
 * R+8, the stepping routines update R+0 and R+2, and func_800137A4 passes both words on and
 * empties R+4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using M = Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_ag {
        /// <summary>
        /// Clears bits 0x810 in P+0x50 and calls func_80046D74 with A0=4, A1=1, but only when two
        /// guards both fail: bit 0x00010000 of the word that P+0x80 points at, and bit 0x00100000
        /// of P+0x50 itself. If either bit is set, nothing is written or called. The mask
        /// 0xFFFFF7EF is the complement of 0x810, so flags 0x00000812 become 0x00000002. Returns 0
        /// in V0 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013274(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000u;
            c.A0 = mem.ReadU32(c.V0 + 0x00A4u);
            // The 24-byte frame keeps RA at SP+0x10 because the call below overwrites RA;
            // func_800132A4_ag relies on this same layout.
            c.SP -= 24;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            // Double indirection: P+0x80 holds a pointer, and the guard bit is tested in the first
            // word it points at.
            c.V0 = mem.ReadU32(c.A0 + 0x0080);
            c.V0 = mem.ReadU32(c.V0 + 0x0000);
            c.V1 = 0x00010000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V0 = 0x00100000u;
            } else {
                c.V0 = 0x00100000u;
                // V1 keeps the unmodified flag word, so the cleared value below is derived from it
                // without a second read.
                c.V1 = mem.ReadU32(c.A0 + 0x0050);
                c.V0 = c.V1 & c.V0;
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFF7EFu;
                } else {
                    c.V0 = 0xFFFFF7EFu;
                    c.V0 = c.V1 & c.V0;
                    mem.WriteU32(c.A0 + 0x0050, c.V0);
                    c.A0 = 0x00000004;
                    c.A1 = 0x00000001;
                    // RA is loaded with the address after the call so the callee can return
                    // through it; this routine's own RA was saved at SP+0x10 and is reloaded
                    // below.
                    c.RA = 0x800132C8;
                    M.func_80046D74(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.V0 = 0;
            c.SP += 24;
        }

        /// <summary>
        /// Entry into the middle of func_80013274, at its P+0x50 test. It builds no frame of its
        /// own, so the caller must already have V1 = the flag word, V0 = the 0x00100000 mask, A0 =
        /// P, and a 24-byte frame with RA at SP+0x10; the routine reloads RA from there and pops
        /// those 24 bytes. The rest matches func_80013274, returning 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132A4_ag(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) {
                c.V0 = 0xFFFFF7EFu;
            } else {
                c.V0 = 0xFFFFF7EFu;
                c.V0 = c.V1 & c.V0;
                mem.WriteU32(c.A0 + 0x0050, c.V0);
                c.A0 = 0x00000004;
                c.A1 = 0x00000001;
                c.RA = 0x800132C8;
                M.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.V0 = 0;
            c.SP += 24;
        }

        /// <summary>
        /// Uses the word at Q+0x30 as an unscaled byte offset from 0x800EE92C, which is 0x800F0000
        /// - 0x16D4, and calls func_80046D74 with A0=0x10, A1=1 when the byte 8 past that address
        /// is non-zero. For an offset of 0x20 the tested byte is at 0x800EE954. Returns 0 either
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132D8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.V0 + 0x00A4u);
            c.SP -= 24;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            c.V1 = mem.ReadU32(c.V0 + 0x000Cu);
            c.V0 = 0x800F0000u;
            c.V1 = mem.ReadU32(c.V1 + 0x0030u);
            c.V0 = c.V0 - 0x16D4;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU8(c.V1 + 0x0008u);
            if (c.V0 == 0) {
                c.A0 = 0x00000010;
            } else {
                c.A0 = 0x00000010;
                c.A1 = 0x00000001;
                c.RA = 0x80013314;
                M.func_80046D74(c, m);
            }
            c.V0 = 0;
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Calls func_8003D838 with A0 = R, then sets bit 0x100 in P+0x50 and bit 0x8000 in P+0x54.
        /// Both words are read before either is written, and the ORs leave all other bits
        /// unchanged. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013328(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 0x0010, c.S0);
            c.S0 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.S0 + 0x00A4u);
            mem.WriteU32(c.SP + 0x0014, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 0x0090u);
            c.RA = 0x80013348;
            M.func_8003D838(c, m);
            // P is read again from 0x1F8800A4 through S0 instead of reusing the earlier value, so
            // the flags updated belong to whatever P holds after the call; this use of S0 is why
            // it is saved on entry and restored on exit.
            c.A1 = mem.ReadU32(c.S0 + 0x00A4u);
            c.V1 = mem.ReadU32(c.A1 + 0x0050u);
            c.A0 = mem.ReadU32(c.A1 + 0x0054u);
            c.V1 = c.V1 | 0x0100;
            c.A0 = c.A0 | 0x8000;
            mem.WriteU32(c.A1 + 0x0050, c.V1);
            mem.WriteU32(c.A1 + 0x0054, c.A0);
            c.RA = mem.ReadU32(c.SP + 0x0014);
            c.S0 = mem.ReadU32(c.SP + 0x0010);
            c.V0 = 0;
            c.SP += 24;
        }

        /// <summary>
        /// Passes the word at Q+0x34 with A1=1 to func_80049B64; only a non-zero result goes on, as
        /// A0, to func_800483F8 with A1=100, A2=0, A3=0 and a fifth argument of 0 in the stack slot
        /// at SP+0x10. The 32-byte frame leaves SP+0x10 free for that argument and keeps RA at
        /// SP+0x18. V0 is left as the last callee set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001337C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.V0 + 0x00A4u);
            c.SP -= 32;
            mem.WriteU32(c.SP + 0x0018, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 0x000Cu);
            c.A0 = mem.ReadU32(c.V0 + 0x0034u);
            c.A1 = 1;
            c.RA = 0x800133A0;
            M.func_80049B64(c, m);
            if (c.V0 == 0) {
                c.A0 = c.V0;
            } else {
                c.A0 = c.V0;
                mem.WriteU32(c.SP + 0x0010, 0);
                c.A1 = 100;
                c.A2 = 0;
                c.A3 = c.A2;
                c.RA = 0x800133BC;
                M.func_800483F8(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0018);
            c.SP += 32;
        }

        /// <summary>
        /// Same body as func_8001337C without the read of 0x1F8800A4: the caller must pass P in V0,
        /// since V0+0xC is read before anything sets V0. It builds its own 32-byte frame, so unlike
        /// func_800132A4_ag it does not depend on the caller's stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_ag(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 32;
            mem.WriteU32(c.SP + 0x0018, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 0x000Cu);
            c.A0 = mem.ReadU32(c.V0 + 0x0034u);
            c.A1 = 1;
            c.RA = 0x800133A0;
            M.func_80049B64(c, m);
            if (c.V0 == 0) {
                c.A0 = c.V0;
            } else {
                c.A0 = c.V0;
                mem.WriteU32(c.SP + 0x0010, 0);
                c.A1 = 100;
                c.A2 = 0;
                c.A3 = c.A2;
                c.RA = 0x800133BC;
                M.func_800483F8(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0018);
            c.SP += 32;
        }

        /// <summary>
        /// Calls func_8003D808 with A0 = R only when the byte at Q+6 is exactly 1; R is loaded into
        /// V1 before the test so it is ready for the call. Any other byte, including 0, returns
        /// with no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800133CC_ag(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000u;
            c.V1 = mem.ReadU32(c.V0 + 0x00A4u);
            c.SP -= 24;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            c.V0 = mem.ReadU32(c.V1 + 0x000Cu);
            c.A0 = 1;
            c.V0 = mem.ReadU8(c.V0 + 0x0006u);
            c.V1 = mem.ReadU32(c.V1 + 0x0090u);
            if (c.V0 == c.A0) {
                c.A0 = c.V1;
                c.RA = 0x800133FC;
                M.func_8003D808(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Runs func_80046D74 (A0=1, A1=1), func_80047FC8 and func_8004BABC in that order,
        /// resetting R between the second and third: R+8 becomes 0 and R+4 becomes 0xFFFFFFFF, the
        /// value func_80013458 and func_800137A4 treat as empty. func_80047FC8 and func_8004BABC
        /// get no arguments set here and receive whatever A0 to A3 the previous call left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001340C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            c.V0 = 0x1F880000u;
            c.A0 = 1;
            c.V0 = mem.ReadU32(c.V0 + 0x00A4u);
            mem.WriteU32(c.SP + 0x0014, c.RA);
            mem.WriteU32(c.SP + 0x0010, c.S0);
            // R is fetched into S0 before the calls so it survives them; S0 is saved at SP+0x10
            // and restored on exit.
            c.S0 = mem.ReadU32(c.V0 + 0x0090u);
            c.A1 = c.A0;
            c.RA = 0x80013430;
            M.func_80046D74(c, m);
            c.RA = 0x80013438;
            M.func_80047FC8(c, m);
            c.V0 = 0xFFFFFFFF;
            mem.WriteU32(c.S0 + 0x0008, 0);
            mem.WriteU32(c.S0 + 0x0004, c.V0);
            c.RA = 0x80013448;
            M.func_8004BABC(c, m);
            c.RA = mem.ReadU32(c.SP + 0x0014);
            c.S0 = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Acts on the signed byte at P+0x5C: 6 and 11 each take a branch, and any other value,
        /// including bytes 0x80 and up, which sign-extend to negative numbers, does nothing. G is
        /// the word at 0x800EE978 (0x800F0000 - 0x1688). In state 6 the signed byte at G+4 picks
        /// one of two starts; in state 11 a counter at G+0x3F is stepped and R+8 and R+4 are
        /// replaced. S1 holds R across every call, S0 and S2 keep 0x1F880000 or 0xFFFFFFFF across
        /// calls, and SP+0x10 and SP+0x14 are func_80078208's stack arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013458(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP + 0x0018, c.S0);
            c.S0 = 0x1F880000u;
            c.V1 = 0x800F0000u;
            c.A2 = mem.ReadU32(c.S0 + 0x00A4u);
            c.A1 = mem.ReadU32(c.V1 - 0x1688);
            c.V0 = 6;
            mem.WriteU32(c.SP + 0x0024, c.RA);
            mem.WriteU32(c.SP + 0x0020, c.S2);
            mem.WriteU32(c.SP + 0x001C, c.S1);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.A2 + 0x005C);
            c.S1 = mem.ReadU32(c.A2 + 0x0090u);
            if (c.A0 == c.V0) {
                c.V0 = 11;
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x0004);
                c.V0 = 1;
                // State 6 with G+4 not 1: call func_80046F04 with 0x87, then copy the halfword at
                // offset 0x24 of the object at P+8 into P+0x5A, reading P afresh after the call.
                // func_80013840_ag makes the same copy.
                if (c.V1 != c.V0) {
                    c.A0 = 0x00000087;
                    c.RA = 0x800134F0;
                    M.func_80046F04(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 0x00A4u);
                    c.V1 = mem.ReadU32(c.V0 + 0x0008);
                    c.V1 = mem.ReadU16(c.V1 + 0x0024);
                    mem.WriteU16(c.V0 + 0x005A, (ushort)c.V1);
                } else {
                    // State 6 with G+4 equal to 1: zero R+0, set R+2 to the byte at Q+0x11 shifted
                    // left 4 (0x05 gives 0x50), set bits 0x1002 in P+0x50, and store what
                    // func_80048548(0x87, 1) returns in R+4, where func_800137A4 and the state-11
                    // path later look for it.
                    c.A0 = 0x00000087;
                    mem.WriteU16(c.S1 + 0x0000, 0);
                    c.V0 = mem.ReadU32(c.A2 + 0x000C);
                    c.V0 = mem.ReadU8(c.V0 + 0x0011);
                    c.V0 = c.V0 << 4;
                    mem.WriteU16(c.S1 + 0x0002, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A2 + 0x0050);
                    c.A1 = 0x00000001;
                    c.V0 = c.V0 | 0x1002;
                    mem.WriteU32(c.A2 + 0x0050, c.V0);
                    c.RA = 0x800134E0;
                    M.func_80048548(c, m);
                    mem.WriteU32(c.S1 + 0x0004, c.V0);
                }
            } else {
                c.V0 = 11;
                if (c.A0 == c.V0) {
                    // State 11: the counter byte at G+0x3F is incremented and stored as a byte, so
                    // it wraps from 0xFF to 0x00, and the shifts sign-extend it, so 0x7F+1 counts
                    // as -128. Five minus that value goes to the word at 0x8001858C (0x80020000 -
                    // 0x7A70); a counter that reaches 2 writes 3.
                    c.A0 = 0x80020000u;
                    c.V1 = mem.ReadU8(c.A1 + 0x003F);
                    c.V0 = 5;
                    c.V1 = c.V1 + 1;
                    mem.WriteU8(c.A1 + 0x003F, (byte)c.V1);
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.A0 - 0x7A70, c.V0);
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x003F);
                    // Only a signed counter below 5 leads to func_80078208. Counter 4 takes A0
                    // from 0x800D9E5C, and any other value below 5 takes it from 0x800D9E0C; both
                    // use A1=A2=0, A3=0x00909090, 0x1000 at SP+0x10 and the address 0x8001858C at
                    // SP+0x14. From 5 upward the call is skipped, but the rest of state 11 still
                    // runs.
                    c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T0 = c.A0 - 0x7A70;
                    } else {
                        c.T0 = c.A0 - 0x7A70;
                        c.V0 = 4;
                        if (c.V1 != c.V0) {
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = 0x00900000u;
                            c.A3 = c.A3 | 0x9090u;
                            c.V0 = 0x800E0000u;
                            c.A0 = mem.ReadU32(c.V0 - 0x61F4);
                        } else {
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = 0x00900000u;
                            c.V0 = 0x800E0000u;
                            c.A0 = mem.ReadU32(c.V0 - 0x61A4);
                            c.A3 = c.A3 | 0x9090u;
                        }
                        c.V0 = 0x00001000;
                        mem.WriteU32(c.SP + 0x0010, c.V0);
                        mem.WriteU32(c.SP + 0x0014, c.T0);
                        c.RA = 0x80013588;
                        M.func_80078208(c, m);
                    }
                    // Whatever the counter, func_80058614 receives the word at offset 4 of the
                    // object at P+0x70; its result replaces R+8 and is passed with 45, 10 and 0 to
                    // func_80058BB8. This R+8 is what func_800136BC, func_80013764 and
                    // func_800137A4 later use.
                    c.S2 = 0x1F880000u;
                    c.V0 = mem.ReadU32(c.S2 + 0x00A4u);
                    c.V0 = mem.ReadU32(c.V0 + 0x0070u);
                    c.A0 = mem.ReadU32(c.V0 + 0x0004);
                    c.S0 = 0xFFFFFFFF;
                    c.RA = 0x800135A8;
                    M.func_80058614(c, m);
                    c.A0 = c.V0;
                    c.A1 = 45;
                    c.A2 = 10;
                    c.A3 = 0;
                    mem.WriteU32(c.S1 + 0x0008, c.A0);
                    c.RA = 0x800135C0;
                    M.func_80058BB8(c, m);
                    // A non-empty R+4 is passed with A1=1 to func_8006820C and then set back to
                    // 0xFFFFFFFF, so the same value is not passed twice; func_800137A4 repeats
                    // this step.
                    c.A0 = mem.ReadU32(c.S1 + 0x0004);
                    if (c.A0 != c.S0) {
                        c.A1 = 1;
                        c.RA = 0x800135D8;
                        M.func_8006820C(c, m);
                        mem.WriteU32(c.S1 + 0x0004, c.S0);
                    }
                    // func_80048548(0x88, 1) is called only for its effect; its result is not
                    // stored. Bit 0x10 of P+0x50 is then set, one of the two bits func_80013274
                    // clears.
                    c.A0 = 0x00000088;
                    c.A1 = 0x00000001;
                    c.RA = 0x800135E8;
                    M.func_80048548(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 0x00A4u);
                    c.V0 = mem.ReadU32(c.V1 + 0x0050);
                    c.V0 = c.V0 | 0x00000010;
                    mem.WriteU32(c.V1 + 0x0050, c.V0);
                } else {
                    c.A0 = 0x80020000u;
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x0024);
            c.S2 = mem.ReadU32(c.SP + 0x0020);
            c.S1 = mem.ReadU32(c.SP + 0x001C);
            c.S0 = mem.ReadU32(c.SP + 0x0018);
            c.SP += 40;
        }

        /// <summary>
        /// Increases R+0 by 8 and adds the new R+0 into R+2 modulo 0x1000, so R+0 = 0x100 and R+2 =
        /// 0xFF0 become 0x108 and 0x0F8. The three halfwords (0, R+2, 0) built at SP+0x10 go as A0,
        /// with A1 = P+0x10, to func_800A7A3C. Once R+0 passes 0x200 it calls func_8004847C(P, 2)
        /// and sets bit 0x8000 in P+0x4C; starting from R+0 = 0 this first happens on the 65th
        /// call, since 64 calls reach exactly 0x200. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013618_ag(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP + 0x001C, c.S1);
            c.S1 = 0x1F880000u;
            c.A1 = mem.ReadU32(c.S1 + 0x00A4u);
            mem.WriteU32(c.SP + 0x0020, c.RA);
            mem.WriteU32(c.SP + 0x0018, c.S0);
            c.S0 = mem.ReadU32(c.A1 + 0x0090u);
            c.A0 = c.SP + 0x0010;
            c.V0 = mem.ReadU16(c.S0 + 0x0000u);
            c.V1 = mem.ReadU16(c.S0 + 0x0002u);
            c.V0 = c.V0 + 0x0008;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 0x00000FFF;
            mem.WriteU16(c.S0 + 0x0000u, (ushort)c.V0);
            mem.WriteU16(c.S0 + 0x0002u, (ushort)c.V1);
            mem.WriteU16(c.SP + 0x0010, 0);
            c.V0 = mem.ReadU16(c.S0 + 0x0002u);
            c.A1 = c.A1 + 0x0010;
            mem.WriteU16(c.SP + 0x0014, 0);
            mem.WriteU16(c.SP + 0x0012, (ushort)c.V0);
            c.RA = 0x8001366C;
            M.func_800A7A3C(c, m);
            // The signed read means stored values of 0x8000 and above count as negative and never
            // reach the threshold.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x0000);
            c.V0 = (uint)((int)c.V0 < 0x00000201 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = mem.ReadU32(c.S1 + 0x00A4u);
                c.A1 = 0x00000002;
                c.RA = 0x8001368C;
                M.func_8004847C(c, m);
                c.V1 = mem.ReadU32(c.S1 + 0x00A4u);
                c.V0 = mem.ReadU32(c.V1 + 0x004C);
                c.V0 = c.V0 | 0x8000;
                mem.WriteU32(c.V1 + 0x004C, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 0x0020);
            c.S1 = mem.ReadU32(c.SP + 0x001C);
            c.S0 = mem.ReadU32(c.SP + 0x0018);
            c.V0 = 0;
            c.SP += 40;
        }

        /// <summary>
        /// Decreases R+0 by 8, clamping at 0, then advances R+2 by the new R+0 modulo 0x1000 and
        /// calls func_800A7A3C with (0, R+2, 0) and A1 = P+0x10, as func_80013618_ag does. The
        /// clamp tests bit 15 after the subtraction: R+0 = 4 gives 0xFFFC, which is negative and
        /// becomes 0. Afterwards func_80058D3C receives R+8, and a zero result leads to
        /// func_8004847C(P, 3). Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136BC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP + 0x001C, c.S1);
            c.S1 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.S1 + 0x00A4u);
            mem.WriteU32(c.SP + 0x0020, c.RA);
            mem.WriteU32(c.SP + 0x0018, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 0x0090u);
            c.V0 = mem.ReadU16(c.S0 + 0x0000);
            c.V0 = c.V0 - 0x00000008;
            mem.WriteU16(c.S0 + 0x0000u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.A0 = c.SP + 0x0010;
            } else {
                c.A0 = c.SP + 0x0010;
                mem.WriteU16(c.S0 + 0x0000u, 0);
            }
            // R+0 is re-read after the clamp so that R+2 advances by the clamped value; with R+0
            // clamped to 0, R+2 stays where it was.
            c.V0 = mem.ReadU16(c.S0 + 0x0002u);
            c.V1 = mem.ReadU16(c.S0 + 0x0000u);
            c.A1 = mem.ReadU32(c.S1 + 0x00A4u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 0x00000FFF;
            mem.WriteU16(c.S0 + 0x0002u, (ushort)c.V0);
            mem.WriteU16(c.SP + 0x0010, 0);
            c.V0 = mem.ReadU16(c.S0 + 0x0002u);
            c.A1 = c.A1 + 0x0010;
            mem.WriteU16(c.SP + 0x0014, 0);
            mem.WriteU16(c.SP + 0x0012, (ushort)c.V0);
            c.RA = 0x8001372C;
            M.func_800A7A3C(c, m);
            c.A0 = mem.ReadU32(c.S0 + 0x0008);
            c.RA = 0x80013738;
            M.func_80058D3C(c, m);
            if (c.V0 == 0) {
                c.A0 = mem.ReadU32(c.S1 + 0x00A4u);
                c.A1 = 0x00000003;
                c.RA = 0x8001374C;
                M.func_8004847C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0020);
            c.S1 = mem.ReadU32(c.SP + 0x001C);
            c.S0 = mem.ReadU32(c.SP + 0x0018);
            c.V0 = 0;
            c.SP += 40;
        }

        /// <summary>
        /// Calls func_80058E2C with R+8 only when P+0x5C equals 11. This reads a halfword rather
        /// than the signed byte other routines test, so the neighbouring byte at P+0x5D takes part
        /// in the comparison as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013764(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            c.V0 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.V0 + 0x00A4u);
            c.A0 = 0x0000000B;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            c.V1 = mem.ReadU16(c.V0 + 0x005C);
            c.V0 = mem.ReadU32(c.V0 + 0x0090u);
            if (c.V1 == c.A0) {
                c.A0 = mem.ReadU32(c.V0 + 0x0008);
                c.RA = 0x80013794;
                M.func_80058E2C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Passes the R+8 word to func_80058688 if it is non-zero, then passes R+4 with A1=1 to
        /// func_8006820C if it is not 0xFFFFFFFF and resets it to that value. S1 holds 0xFFFFFFFF
        /// across the call so the reset needs no reload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800137A4(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.V0 + 0x00A4u);
            c.SP -= 32;
            mem.WriteU32(c.SP + 0x0018, c.RA);
            mem.WriteU32(c.SP + 0x0014, c.S1);
            mem.WriteU32(c.SP + 0x0010, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 0x0090u);
            c.A0 = mem.ReadU32(c.S0 + 0x0008);
            if (c.A0 != 0) {
                c.RA = 0x800137DC;
                M.func_80058688(c, m);
            }
            c.A0 = mem.ReadU32(c.S0 + 0x0004);
            c.S1 = 0xFFFFFFFF;
            if (c.A0 != c.S1) {
                c.A1 = 1;
                c.RA = 0x800137F4;
                M.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0x0004, c.S1);
            }
            c.RA = mem.ReadU32(c.SP + 0x0018);
            c.S1 = mem.ReadU32(c.SP + 0x0014);
            c.S0 = mem.ReadU32(c.SP + 0x0010);
            c.SP += 32;
        }

        /// <summary>
        /// Runs the same three calls as func_8001340C, func_80046D74 with A0=A1=1, then
        /// func_80047FC8 and func_8004BABC, without touching R; the last two get whatever A0 to A3
        /// the call before them left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001380C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            c.A0 = 1;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            c.A1 = c.A0;
            c.RA = 0x80013820;
            M.func_80046D74(c, m);
            c.RA = 0x80013828;
            M.func_80047FC8(c, m);
            c.RA = 0x80013830;
            M.func_8004BABC(c, m);
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Acts only in state 6 of the signed byte at P+0x5C. It copies the halfword at offset 0x24
        /// of the object at P+8 into P+0x5A, then passes the word at Q+0x30 with A1=0 to
        /// func_80049B64, and when the result is non-zero clears bit 0x2000 in the word at offset
        /// 0x48 of that address; 0xFFFFDFFF is the complement of 0x2000. Q is loaded into A1 before
        /// the state test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013840_ag(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            c.V0 = 0x1F880000u;
            c.A0 = mem.ReadU32(c.V0 + 0x00A4u);
            c.V1 = 6;
            mem.WriteU32(c.SP + 0x0010, c.RA);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x005C);
            c.A1 = mem.ReadU32(c.A0 + 0x000Cu);
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU32(c.A0 + 0x0008);
                c.V0 = mem.ReadU16(c.V0 + 0x0024);
                mem.WriteU16(c.A0 + 0x005A, (ushort)c.V0);
                c.A0 = mem.ReadU32(c.A1 + 0x0030u);
                c.A1 = 0;
                c.RA = 0x80013884;
                M.func_80049B64(c, m);
                c.A0 = c.V0;
                if (c.A0 == 0) {
                    c.V1 = 0xFFFFDFFF;
                } else {
                    c.V1 = 0xFFFFDFFF;
                    c.V0 = mem.ReadU32(c.A0 + 0x0048);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 0x0048, c.V0);
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x0010);
            c.SP += 24;
        }

        /// <summary>
        /// Runs the func_80046D74(1, 1), func_80047FC8, func_8004BABC sequence, then fills R from a
        /// table of 4-byte entries at G+0x40, G being read from 0x800EE978, indexed by the byte at
        /// Q+6. R+2 gets the entry's halfword, and R+0 gets ((byte at Q+0x11) &lt;&lt; 4) + (entry
        /// word &lt;&lt; 10), masked to 0xFFF, so only the entry's low two bits count. Index 2,
        /// entry word 1 and byte 0x05 give the entry at G+0x48 and R+0 = 0x50 + 0x400 = 0x450.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800138B0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 40;
            c.A0 = 1;
            mem.WriteU32(c.SP + 0x001C, c.S1);
            c.S1 = 0x1F880000u;
            c.V0 = mem.ReadU32(c.S1 + 0x00A4u);
            c.V1 = 0x800F0000u;
            mem.WriteU32(c.SP + 0x0018, c.S0);
            c.S0 = mem.ReadU32(c.V1 - 0x1688);
            mem.WriteU32(c.SP + 0x0024, c.RA);
            mem.WriteU32(c.SP + 0x0020, c.S2);
            c.S2 = mem.ReadU32(c.V0 + 0x0090u);
            c.A1 = c.A0;
            c.RA = 0x800138E4;
            M.func_80046D74(c, m);
            c.RA = 0x800138EC;
            M.func_80047FC8(c, m);
            c.RA = 0x800138F4;
            M.func_8004BABC(c, m);
            // P is read again after the three calls, and Q is re-read from it for each use below.
            c.A1 = mem.ReadU32(c.S1 + 0x00A4u);
            c.V0 = mem.ReadU32(c.A1 + 0x000Cu);
            c.V0 = mem.ReadU8(c.V0 + 0x0006u);
            c.V0 = c.V0 << 2;
            c.V0 = c.S0 + c.V0;
            c.V0 = mem.ReadU16(c.V0 + 0x0040);
            mem.WriteU16(c.S2 + 0x0002u, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.A1 + 0x000Cu);
            c.V0 = mem.ReadU8(c.V1 + 0x0006u);
            c.A0 = c.SP + 0x0010;
            c.V0 = c.V0 << 2;
            // S0 is advanced to the entry itself here; its saved value is restored from SP+0x18 on
            // exit.
            c.S0 = c.S0 + c.V0;
            c.V0 = mem.ReadU8(c.V1 + 0x0011u);
            c.V1 = mem.ReadU32(c.S0 + 0x0040);
            c.V0 = c.V0 << 4;
            c.V1 = c.V1 << 10;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 0x00000FFF;
            mem.WriteU16(c.S2 + 0x0000u, (ushort)c.V0);
            mem.WriteU16(c.SP + 0x0010, 0);
            // Unlike the stepping routines, the middle halfword of the vector passed to
            // func_800A7A3C comes from R+0, not R+2.
            c.V0 = mem.ReadU16(c.S2 + 0x0000u);
            c.A1 = c.A1 + 0x0010;
            mem.WriteU16(c.SP + 0x0014, 0);
            mem.WriteU16(c.SP + 0x0012, (ushort)c.V0);
            c.RA = 0x8001396C;
            M.func_800A7A3C(c, m);
            c.RA = mem.ReadU32(c.SP + 0x0024);
            c.S2 = mem.ReadU32(c.SP + 0x0020);
            c.S1 = mem.ReadU32(c.SP + 0x001C);
            c.S0 = mem.ReadU32(c.SP + 0x0018);
            c.SP += 40;
        }
    }
}
