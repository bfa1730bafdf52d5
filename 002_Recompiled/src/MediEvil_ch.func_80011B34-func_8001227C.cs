/*
 * Reads and updates game state through two roots: a pointer stored at offset 164 of the fixed base
 * 528482304 (the root structure below), and words at negative offsets from 2148466688 such as
 * -9412, -9432 and -9640. Most methods share the word slot at offset 144 of the root structure.
 * func_80011E00 fills it from func_80049B64 when it is empty, several methods pass its value to
 * helpers, func_80011C98_ch passes it to func_80058688 and then zeroes it, and func_80011DE8 only
 * zeroes it. Arguments arrive in A0–A3 and results leave in V0; methods that call out save RA and
 * the S registers they use in a frame below SP and restore them before returning. func_80011DB8_ch
 * and func_8001203C_ch build no frame, so their caller must already have set up the frame and
 * registers they read.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_ch {
        /// <summary>
        /// Passes the word held in the slot at offset 144 of the root structure to func_80058E2C,
        /// but only when that word is nonzero; a zero slot makes no call. The 24-byte frame exists
        /// only to keep RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B34(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = MEM.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            MEM.WriteU32(c.SP + 16, c.RA);
            // V0 becomes the slot address and A0 the value stored in it, which is func_80058E2C's
            // only argument.
            c.V0 = MEM.ReadU32(c.V0 + 144);
            c.A0 = MEM.ReadU32(c.V0);
            if (c.A0 != 0) {
                // RA gets a fixed value before each outgoing call and is reloaded from the frame
                // afterwards, so this method still returns to its own caller.
                c.RA = 2147556196;
                MediEvil_game.func_80058E2C(c, m);
            }
            c.RA = MEM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Acts only when A0 equals 1 and the slot at offset 144 is nonzero. In that case it sets
        /// bit 64 of the halfword at offset 10 of the object reached through the pointer at offset
        /// 112. Any other A0 leaves memory unchanged. It makes no calls, so it builds no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B74(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 528482304;
            c.A1 = MEM.ReadU32(c.V0 + 164);
            c.V0 = 1;
            c.V1 = MEM.ReadU32(c.A1 + 144);
            if (c.A0 == c.V0) {
                c.V0 = MEM.ReadU32(c.V1);
                if (c.V0 != 0) {
                    // Offset 112 holds a pointer to a pointer, so the flag halfword lives in the
                    // second object.
                    c.V0 = MEM.ReadU32(c.A1 + 112);
                    c.V1 = MEM.ReadU32(c.V0);
                    c.V0 = MEM.ReadU16(c.V1 + 10);
                    // Read-modify-write: only bit 64 changes and the other bits of the halfword
                    // keep their values.
                    c.V0 = c.V0 | 64;
                    MEM.WriteU16(c.V1 + 10, (ushort)c.V0);
                }
            }
        }

        /// <summary>
        /// Branches on the halfword at the start of the object named by the word at -9432. When it
        /// is not 1, the method only calls func_80047210. When it is 1, it reads a type halfword
        /// through offsets 4, 12 and 4. A value of 11, or an offset-4 object equal to the word at
        /// offset 1328 of the -9412 root, leads to func_80046D74(2, 1) and then func_80066E28(0x8a,
        /// 0, 0, 0). Any other case calls func_80066E28 with a byte taken from a table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BC4(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 2148466688;
            c.A0 = MEM.ReadU32(c.V0 - 9432);
            c.SP = c.SP - 32;
            MEM.WriteU32(c.SP + 24, c.RA);
            c.V1 = MEM.ReadU16(c.A0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.A1 = MEM.ReadU32(c.A0 + 4);
                c.V0 = MEM.ReadU32(c.A1 + 12);
                c.V1 = MEM.ReadU16(c.V0 + 4);
                c.V0 = 11;
                if (c.V1 == c.V0) {
                    c.V0 = 2148466688;
                } else {
                    c.V0 = 2148466688;
                    // A0 keeps the -9412 root, because the table path at L0 reads its word at
                    // offset 12.
                    c.A0 = MEM.ReadU32(c.V0 - 9412);
                    c.V0 = MEM.ReadU32(c.A0 + 1328);
                    if (c.A1 != c.V0) {
                        c.A1 = 0;
                        goto L0;
                    }
                    c.A1 = 0;
                }
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2147556392;
                MediEvil_game.func_80046D74(c, m);
                // SP+16 is the fifth argument slot for func_80066E28. It is zeroed before each of
                // the two calls, and A1–A3 are zero both times.
                MEM.WriteU32(c.SP + 16, 0);
                c.A0 = 0x8a;
                c.A1 = 0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147556416;
                MediEvil_game.func_80066E28(c, m);
                goto L1;
                L0:
                c.A2 = c.A1;
                // The table starts at 2148401152-32664 with 6 bytes per entry, and the index is
                // the root's word at 12. The offset is computed as ((i*2)+i)*2; for example, index
                // 4 gives offset 24, so the byte read is at table+26.
                c.V1 = 2148401152;
                c.A0 = MEM.ReadU32(c.A0 + 12);
                c.V1 = c.V1 - 32664;
                c.V0 = c.A0 * 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 * 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = MEM.ReadU8(c.V0 + 2);
                c.A3 = c.A1;
                MEM.WriteU32(c.SP + 16, 0);
                c.RA = 2147556472;
                MediEvil_game.func_80066E28(c, m);
            } else {
                c.RA = 2147556488;
                MediEvil_game.func_80047210(c, m);
            }
            // All three call paths meet here to restore RA and release the 32-byte frame.
            L1:
            c.RA = MEM.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// When the slot at offset 144 is nonzero, passes its value to func_80058688 and then
        /// clears the slot to 0. S0 keeps the slot address across that call, which is why S0 is
        /// saved at SP+16 and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C98_ch(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = MEM.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            MEM.WriteU32(c.SP + 20, c.RA);
            MEM.WriteU32(c.SP + 16, c.S0);
            c.S0 = MEM.ReadU32(c.V0 + 144);
            c.A0 = MEM.ReadU32(c.S0);
            if (c.A0 != 0) {
                c.RA = 2147556556;
                MediEvil_game.func_80058688(c, m);
                // Clearing only after the call means func_80058688 receives the value that is
                // still live; an empty slot skips both the call and the store.
                MEM.WriteU32(c.S0, 0);
            }
            c.RA = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs only when the signed byte at offset 92 of the root structure equals 2. It gets a
        /// value from func_80058614 and stores it in the slot at offset 144, then passes it with
        /// 60, 10 and 0 to func_80058BB8. It then sets bit 16 of the root's word at 80 and bit
        /// 32768 of its word at 76. Finally it clears bit 1024 of the halfword at 32 of the object
        /// returned by func_8005BB9C and calls func_80048548(0x8a, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011CE0(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.SP = c.SP - 32;
            MEM.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.A0 = MEM.ReadU32(c.S1 + 164);
            c.V1 = 2;
            MEM.WriteU32(c.SP + 24, c.RA);
            MEM.WriteU32(c.SP + 16, c.S0);
            // The byte is sign-extended, so raw values 128–255 read as negative and can never
            // equal 2.
            c.V0 = (uint)(sbyte)MEM.ReadU8(c.A0 + 92);
            // S0 holds the slot address and S1 the base; both are saved in the frame and survive
            // the calls below.
            c.S0 = MEM.ReadU32(c.A0 + 144);
            if (c.V0 == c.V1) {
                c.V0 = MEM.ReadU32(c.A0 + 112);
                c.A0 = MEM.ReadU32(c.V0 + 4);
                c.RA = 2147556640;
                MediEvil_game.func_80058614(c, m);
                c.A0 = c.V0;
                c.A1 = 60;
                c.A2 = 10;
                c.A3 = 0;
                // The store happens before func_80058BB8, and A0 still holds the same value as
                // that call's first argument.
                MEM.WriteU32(c.S0, c.A0);
                c.RA = 2147556664;
                MediEvil_game.func_80058BB8(c, m);
                // After the calls, the root pointer is read again through S1 rather than kept in a
                // scratch register.
                c.V1 = MEM.ReadU32(c.S1 + 164);
                c.V0 = MEM.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 16;
                MEM.WriteU32(c.V1 + 80, c.V0);
                c.V0 = MEM.ReadU32(c.V1 + 76);
                c.A0 = MEM.ReadU32(c.V1 + 12);
                c.V0 = c.V0 | 32768;
                MEM.WriteU32(c.V1 + 76, c.V0);
                // func_8005BB9C takes the word at offset 48 of the root's offset-12 object, and
                // its V0 result is used as an object address.
                c.A0 = MEM.ReadU32(c.A0 + 48);
                c.RA = 2147556716;
                MediEvil_game.func_8005BB9C(c, m);
                c.A0 = 0x8a;
                c.V1 = MEM.ReadU16(c.V0 + 32);
                c.A1 = 1;
                // 64511 masks out only bit 1024 and keeps the other 15 bits.
                c.V1 = c.V1 & 64511;
                MEM.WriteU16(c.V0 + 32, (ushort)c.V1);
                c.RA = 2147556740;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = MEM.ReadU32(c.SP + 24);
            c.S1 = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls func_80058D3C with the value from the slot at offset 144. When that call returns
        /// 0, it calls func_8004847C with the root structure pointer and 3. V0 is set to 0 before
        /// returning, whatever func_80058D3C returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D98_ch(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.SP = c.SP - 24;
            MEM.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = MEM.ReadU32(c.S0 + 164);
            MEM.WriteU32(c.SP + 20, c.RA);
            c.V0 = MEM.ReadU32(c.V0 + 144);
            c.A0 = MEM.ReadU32(c.V0);
            c.RA = 2147556800;
            MediEvil_game.func_80058D3C(c, m);
            if (c.V0 == 0) {
                // S0 holds the base and survives the call, so the root pointer is re-read through
                // it.
                c.A0 = MEM.ReadU32(c.S0 + 164);
                c.A1 = 3;
                c.RA = 2147556820;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs the same steps as func_80011D98_ch from its func_80058D3C call onward, but builds
        /// no frame. The caller must already have loaded A0, set S0 to 528482304, and built a
        /// 24-byte frame with RA at SP+20 and the old S0 at SP+16; this method restores that frame
        /// and releases it. Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_ch(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.RA = 2147556800;
            MediEvil_game.func_80058D3C(c, m);
            if (c.V0 == 0) {
                c.A0 = MEM.ReadU32(c.S0 + 164);
                c.A1 = 3;
                c.RA = 2147556820;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Stores 0 into the slot at offset 144 without calling func_80058688 first, unlike
        /// func_80011C98_ch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DE8(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = MEM.ReadU32(c.V0 + 164);
            c.V0 = MEM.ReadU32(c.V0 + 144);
            MEM.WriteU32(c.V0, 0);
        }

        /// <summary>
        /// Fills the slot at offset 144 from func_80049B64 when it is empty, and clears it when its
        /// signed byte at offset 54 is negative. If the slot still holds an object, the method
        /// calls func_800485EC with that object's words 36, 40, 44 and 1. It then sets S2 to 1
        /// after a lookup that can succeed only when the -9412 root's word at 12 is 5. S2, together
        /// with the mode byte at offset 6 of the root's offset-12 object, decides flag bits, two
        /// func_80048548 calls, and halfwords 0 and 2 of a second object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011E00(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = MEM.ReadU32(c.V0 + 164);
            c.SP = c.SP - 40;
            MEM.WriteU32(c.SP + 32, c.RA);
            MEM.WriteU32(c.SP + 28, c.S3);
            MEM.WriteU32(c.SP + 24, c.S2);
            MEM.WriteU32(c.SP + 20, c.S1);
            MEM.WriteU32(c.SP + 16, c.S0);
            c.S1 = MEM.ReadU32(c.V1 + 144);
            c.V0 = MEM.ReadU32(c.S1);
            if (c.V0 != 0) {
                // S2 starts at 0 on both paths and is set to 1 only by the lookup further down.
                c.S2 = 0;
            } else {
                c.S2 = 0;
                c.V0 = MEM.ReadU32(c.V1 + 12);
                c.A0 = MEM.ReadU32(c.V0 + 48);
                c.A1 = 1;
                c.RA = 2147556940;
                MediEvil_game.func_80049B64(c, m);
                // Whatever func_80049B64 returns, including 0, goes into the slot; the jump skips
                // the byte-54 test, which applies only to an object that was already there.
                MEM.WriteU32(c.S1, c.V0);
                goto L0;
            }
            c.V0 = (uint)(sbyte)MEM.ReadU8(c.V0 + 54);
            if ((int)c.V0 < 0) {
                // A cleared slot makes the check at L0 fail, so the rest of the work is skipped
                // and only the epilogue runs.
                MEM.WriteU32(c.S1, 0);
            }
            L0:
            c.V0 = MEM.ReadU32(c.S1);
            if (c.V0 != 0) {
                c.A0 = MEM.ReadU32(c.V0 + 36);
                c.A1 = MEM.ReadU32(c.V0 + 40);
                c.A2 = MEM.ReadU32(c.V0 + 44);
                c.A3 = 1;
                c.RA = 2147557004;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = 2148466688;
                c.A0 = MEM.ReadU32(c.V0 - 9412);
                c.V1 = MEM.ReadU32(c.A0 + 12);
                c.V0 = 5;
                if (c.V1 != c.V0) {
                    c.V0 = 528482304;
                } else {
                    c.V0 = 528482304;
                    c.A0 = MEM.ReadU32(c.A0 + 1328);
                    c.RA = 2147557044;
                    // func_80047F60 receives the object at offset 1328 of the -9412 root before
                    // func_80047CF4(11, 0) runs, and func_80047F98 runs afterwards; S0 holds the
                    // lookup result across that last call.
                    MediEvil_game.func_80047F60(c, m);
                    c.A0 = 11;
                    c.A1 = 0;
                    c.RA = 2147557056;
                    MediEvil_game.func_80047CF4(c, m);
                    c.S0 = c.V0;
                    c.RA = 2147557064;
                    MediEvil_game.func_80047F98(c, m);
                    if (c.S0 == 0) {
                        c.V0 = 528482304;
                    } else {
                        c.V0 = 528482304;
                        c.V0 = MEM.ReadU32(c.S0 + 144);
                        c.V1 = MEM.ReadU32(c.V0 + 60);
                        c.V0 = 1;
                        // S2 becomes 1 only if the found object's offset-144 object has 1 at word
                        // 60; a zero lookup result leaves S2 at 0.
                        if (c.V1 == c.V0) {
                            c.S2 = c.V0;
                        }
                        c.V0 = 528482304;
                    }
                }
                c.V0 = MEM.ReadU32(c.V0 + 164);
                c.V0 = MEM.ReadU32(c.V0 + 12);
                c.V1 = MEM.ReadU8(c.V0 + 6);
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    // There are three outcomes. A mode byte other than 1 clears bit 16 of the slot
                    // object's word at 80 and sets bit 4 of the halfword at 78 of the object
                    // reached through offsets 124 and 4. Mode 1 with S2 set clears both bits. Mode
                    // 1 without S2 sets bit 16 and leaves the halfword alone.
                    c.V1 = 0xffffffef;
                } else {
                    c.V1 = 0xffffffef;
                    if (c.S2 != 0) {
                        c.A0 = MEM.ReadU32(c.S1);
                        c.V0 = MEM.ReadU32(c.A0 + 80);
                        c.V0 = c.V0 & c.V1;
                        MEM.WriteU32(c.A0 + 80, c.V0);
                        c.V0 = MEM.ReadU32(c.S1);
                        c.V0 = MEM.ReadU32(c.V0 + 124);
                        c.V1 = MEM.ReadU32(c.V0 + 4);
                        c.V0 = MEM.ReadU16(c.V1 + 78);
                        // 65531 clears only bit 4 of the halfword.
                        c.V0 = c.V0 & 65531;
                        goto L1;
                    }
                    c.V1 = MEM.ReadU32(c.S1);
                    c.V0 = MEM.ReadU32(c.V1 + 80);
                    c.V0 = c.V0 | 16;
                    MEM.WriteU32(c.V1 + 80, c.V0);
                    goto L2;
                }
                c.A0 = MEM.ReadU32(c.S1);
                c.V0 = MEM.ReadU32(c.A0 + 80);
                c.V0 = c.V0 & c.V1;
                MEM.WriteU32(c.A0 + 80, c.V0);
                c.V0 = MEM.ReadU32(c.S1);
                c.V0 = MEM.ReadU32(c.V0 + 124);
                c.V1 = MEM.ReadU32(c.V0 + 4);
                c.V0 = MEM.ReadU16(c.V1 + 78);
                c.V0 = c.V0 | 4;
                // The two paths that change the halfword at 78 share this store.
                L1:
                MEM.WriteU16(c.V1 + 78, (ushort)c.V0);
                L2:
                c.S3 = 528482304;
                c.V0 = MEM.ReadU32(c.S3 + 164);
                c.A0 = 1;
                c.V0 = MEM.ReadU32(c.V0 + 12);
                c.V1 = MEM.ReadU32(c.S1);
                c.A2 = MEM.ReadU8(c.V0 + 6);
                c.S0 = MEM.ReadU32(c.V1 + 144);
                if (c.A2 != c.A0) {
                    c.V0 = 528482304;
                } else {
                    c.V0 = 528482304;
                    // With mode 1 and S2 set, the block runs when that object's signed halfword 0
                    // is below 3, or otherwise when its byte 9 is nonzero. It clears byte 9,
                    // stores the mode value 1 at -5834, calls func_80048548 with 0x9f and then
                    // 0x58 (each with 1), and resets the mode byte to 0.
                    if (c.S2 != 0) {
                        c.V0 = (uint)(short)MEM.ReadU16(c.S0);
                        c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.A0 = 0x9f;
                        } else {
                            c.A0 = 0x9f;
                            c.V0 = MEM.ReadU8(c.S0 + 9);
                            // Halfword 0 at 3 or more together with byte 9 at zero skips the block
                            // and goes straight to the shared stores.
                            if (c.V0 == 0) {
                                c.V0 = 528482304;
                                goto L3;
                            }
                            c.V0 = 528482304;
                        }
                        c.A1 = 1;
                        c.V0 = 2148466688;
                        MEM.WriteU8(c.S0 + 9, 0);
                        MEM.WriteU8(c.V0 - 5834, (byte)c.A2);
                        c.RA = 2147557396;
                        MediEvil_game.func_80048548(c, m);
                        c.A0 = 0x58;
                        c.A1 = 1;
                        c.RA = 2147557408;
                        MediEvil_game.func_80048548(c, m);
                        c.V0 = MEM.ReadU32(c.S3 + 164);
                        c.V0 = MEM.ReadU32(c.V0 + 12);
                        // Resetting the mode byte here makes the test just below choose 0 for
                        // halfword 2.
                        MEM.WriteU8(c.V0 + 6, 0);
                        c.V0 = 528482304;
                    }
                }
                L3:
                c.V1 = MEM.ReadU32(c.V0 + 164);
                c.V0 = 3;
                // Every path that reaches here sets halfword 0 to 3.
                MEM.WriteU16(c.S0, (ushort)c.V0);
                c.V0 = MEM.ReadU32(c.V1 + 12);
                c.V1 = MEM.ReadU8(c.V0 + 6);
                c.V0 = 1;
                // The mode byte is read again: 1 writes 30 to halfword 2 and any other value
                // writes 0. For example, mode 1 without S2 writes 30, while the block above first
                // resets the mode, which leads to 0.
                if (c.V1 != c.V0) {
                    c.V0 = 30;
                } else {
                    c.V0 = 30;
                    MEM.WriteU16(c.S0 + 2, (ushort)c.V0);
                    goto L4;
                }
                MEM.WriteU16(c.S0 + 2, 0);
            }
            L4:
            c.RA = MEM.ReadU32(c.SP + 32);
            c.S3 = MEM.ReadU32(c.SP + 28);
            c.S2 = MEM.ReadU32(c.SP + 24);
            c.S1 = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Performs the last steps of func_80011E00 (its code from L3 onward) with no frame of its
        /// own. It expects S0 to point at the object to update, V1 at the root structure, and a
        /// 40-byte frame holding RA at SP+32 and S3 down to S0 at SP+28 to SP+16. It restores that
        /// frame and releases it. Halfword 0 becomes 3, and halfword 2 becomes 30 when the mode
        /// byte is 1 and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_ch(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 3;
            MEM.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = MEM.ReadU32(c.V1 + 12);
            c.V1 = MEM.ReadU8(c.V0 + 6);
            c.V0 = 1;
            if (c.V1 != c.V0) {
                c.V0 = 30;
            } else {
                c.V0 = 30;
                MEM.WriteU16(c.S0 + 2, (ushort)c.V0);
                goto L0;
            }
            MEM.WriteU16(c.S0 + 2, 0);
            L0:
            c.RA = MEM.ReadU32(c.SP + 32);
            c.S3 = MEM.ReadU32(c.SP + 28);
            c.S2 = MEM.ReadU32(c.SP + 24);
            c.S1 = MEM.ReadU32(c.SP + 20);
            c.S0 = MEM.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Does nothing when the halfword at offset 4 of the root's offset-12 object is 0xa1.
        /// Otherwise it gets an object from func_800A403C(0x6c, 0) and sets its halfword 0 to 8.
        /// From offset 76 it writes 0x1000, 0, 0x1000, 0 and the halfword 0x1000, then three
        /// position words at offsets 96, 100 and 104. Last, it calls func_800534A4 with a record
        /// built on the stack and the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012084(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.SP = c.SP - 40;
            MEM.WriteU32(c.SP + 32, c.S0);
            c.S0 = 528482304;
            c.V0 = MEM.ReadU32(c.S0 + 164);
            MEM.WriteU32(c.SP + 36, c.RA);
            c.V0 = MEM.ReadU32(c.V0 + 12);
            c.V1 = MEM.ReadU16(c.V0 + 4);
            c.V0 = 0xa1;
            if (c.V1 == c.V0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                c.A0 = 0x6c;
                c.V0 = 0xe;
                // The record at SP+16 to SP+26 is written before the call so it stays in the
                // frame: byte 0xe, three zero bytes, the word 0xa at SP+20, then bytes 0x80, 0x40
                // and 0.
                MEM.WriteU8(c.SP + 16, (byte)c.V0);
                c.V0 = 0xa;
                MEM.WriteU32(c.SP + 20, c.V0);
                c.V0 = 0x80;
                MEM.WriteU8(c.SP + 24, (byte)c.V0);
                c.V0 = 0x40;
                MEM.WriteU8(c.SP + 17, 0);
                MEM.WriteU8(c.SP + 18, 0);
                MEM.WriteU8(c.SP + 19, 0);
                MEM.WriteU8(c.SP + 25, (byte)c.V0);
                MEM.WriteU8(c.SP + 26, 0);
                c.RA = 2147557608;
                MediEvil_game.func_800A403C(c, m);
                // A1 keeps the returned object, which is also func_800534A4's second argument at
                // the end.
                c.A1 = c.V0;
                c.V0 = 8;
                MEM.WriteU16(c.A1, (ushort)c.V0);
                c.V0 = 0x1000;
                c.V1 = MEM.ReadU32(c.S0 + 164);
                c.A2 = c.A1 + 76;
                MEM.WriteU32(c.A1 + 76, c.V0);
                MEM.WriteU32(c.A2 + 4, 0);
                MEM.WriteU32(c.A2 + 8, c.V0);
                MEM.WriteU32(c.A2 + 12, 0);
                MEM.WriteU16(c.A2 + 16, (ushort)c.V0);
                c.V0 = MEM.ReadU32(c.V1 + 128);
                // The second position word normally comes from the root's offset 40. When the
                // root's word at 128 is nonzero and bit 32 of its word at 80 is clear, it comes
                // instead from the sign-extended halfword at offset 144 of the object at 128.
                if (c.V0 != 0) {
                    c.V0 = MEM.ReadU32(c.V1 + 80);
                    c.V0 = c.V0 & 32;
                    if (c.V0 == 0) {
                        goto L0;
                    }
                }
                c.V0 = MEM.ReadU32(c.V1 + 36);
                MEM.WriteU32(c.A2 + 20, c.V0);
                c.V0 = MEM.ReadU32(c.V1 + 40);
                MEM.WriteU32(c.A2 + 24, c.V0);
                goto L1;
                L0:
                c.V0 = MEM.ReadU32(c.V1 + 36);
                MEM.WriteU32(c.A2 + 20, c.V0);
                c.V0 = MEM.ReadU32(c.V1 + 128);
                c.V0 = (uint)(short)MEM.ReadU16(c.V0 + 144);
                MEM.WriteU32(c.A2 + 24, c.V0);
                L1:
                c.V0 = MEM.ReadU32(c.V1 + 44);
                MEM.WriteU32(c.A2 + 28, c.V0);
                // A0 points at the stack record, and A1 still holds the object from func_800A403C.
                c.A0 = c.SP + 16;
                c.RA = 2147557764;
                MediEvil_game.func_800534A4(c, m);
            }
            c.RA = MEM.ReadU32(c.SP + 36);
            c.S0 = MEM.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Calls func_8003B088 with three words at SP+16 (0, 0, 4294965596), the address 36 bytes
        /// into the object named by the word at -9420, and an output area at SP+32. The signed
        /// halfword h at SP+34 then sets halfwords 24 and 26 of the target object, which is the
        /// word at 12 of the object named at -9640. The result of func_8005C6CC(h, 0) is clamped
        /// and used to index a halfword table, and the target's word 12 is derived from h and that
        /// entry. func_8002FD0C is called last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012194_ch(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.SP = c.SP - 48;
            c.A0 = c.SP + 16;
            c.V0 = 2148466688;
            c.V1 = 2148466688;
            c.A2 = c.SP + 32;
            c.V0 = MEM.ReadU32(c.V0 - 9640);
            c.A1 = MEM.ReadU32(c.V1 - 9420);
            c.A3 = 0;
            MEM.WriteU32(c.SP + 44, c.RA);
            MEM.WriteU32(c.SP + 40, c.S0);
            c.A1 = c.A1 + 36;
            c.S0 = MEM.ReadU32(c.V0 + 12);
            c.V0 = 4294965596;
            MEM.WriteU32(c.SP + 16, 0);
            MEM.WriteU32(c.SP + 20, 0);
            MEM.WriteU32(c.SP + 24, c.V0);
            c.RA = 2147557848;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = MEM.ReadU16(c.SP + 34);
            c.V0 = c.V0 - 1280;
            // Halfwords 24 and 26 get h-1280 and h-2816, each truncated to 16 bits.
            MEM.WriteU16(c.S0 + 24, (ushort)c.V0);
            c.V0 = MEM.ReadU16(c.SP + 34);
            c.V0 = c.V0 - 2816;
            MEM.WriteU16(c.S0 + 26, (ushort)c.V0);
            c.A0 = (uint)(short)MEM.ReadU16(c.SP + 34);
            c.A1 = 0;
            c.RA = 2147557892;
            MediEvil_game.func_8005C6CC(c, m);
            c.V1 = c.V0;
            // The result r is clamped to -256..256: r=300 becomes 256, r=-400 becomes 0xffffff00
            // (-256), and r=100 is kept.
            if ((int)c.V1 <= 0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = (uint)((int)c.A0 < 257 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = 2148401152;
                    goto L0;
                }
                c.V1 = 2148401152;
                c.A0 = 256;
                goto L0;
            }
            c.V0 = (uint)((int)c.A0 < -256 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 2148401152;
            } else {
                c.V1 = 2148401152;
                c.A0 = 0xffffff00;
            }
            L0:
            c.V1 = c.V1 + 4576;
            // (r*16) & 16368 keeps bits 4–13, so the byte offset is a multiple of 16 below 16384.
            // For example, r=256 gives 4096 and r=-256 gives 12288.
            c.V0 = c.A0 * 16;
            c.V0 = c.V0 & 16368;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)MEM.ReadU16(c.V0);
            // The entry t is multiplied by 3 and then shifted right 4 with sign, giving 3t/16
            // rounded down; t=160 gives 30.
            c.V0 = c.V1 * 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)((int)c.V0 >> 4);
            c.V0 = (uint)(short)MEM.ReadU16(c.SP + 34);
            // Word 12 = h + (3t>>4) - 2048; for example, h=4096 and t=160 give 2078.
            c.V1 = c.V1 - 2048;
            c.V0 = c.V0 + c.V1;
            MEM.WriteU32(c.S0 + 12, c.V0);
            c.RA = 2147557996;
            MediEvil_game.func_8002FD0C(c, m);
            c.RA = MEM.ReadU32(c.SP + 44);
            c.S0 = MEM.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Works on the object at offset 1328 of the -9412 root, and only when both bit 128 and bit
        /// 1048576 of its word at 80 are clear. In that case it sets 2256 in that word and bit
        /// 65536 of word 84. It builds two three-halfword vectors on the stack, from the object's
        /// halfwords 20, 26, 32 and the halfwords 4, 10, 16 of the object named at -9192, stores 1
        /// at -9200, and calls func_800B2B68 with both vectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001227C(CpuContext c, IMemory m) {
            PSMemory MEM = (PSMemory)m;
            c.V0 = 2148466688;
            c.A0 = MEM.ReadU32(c.V0 - 9412);
            c.SP = c.SP - 40;
            MEM.WriteU32(c.SP + 36, c.RA);
            MEM.WriteU32(c.SP + 32, c.S0);
            c.S0 = MEM.ReadU32(c.A0 + 1328);
            c.V1 = 1048576;
            c.V0 = MEM.ReadU32(c.S0 + 80);
            c.V1 = c.V1 | 128;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V1 = c.S0;
            } else {
                c.V1 = c.S0;
                c.V0 = MEM.ReadU32(c.V1 + 80);
                // 2256 sets bits 2048, 128, 64 and 16; because bit 128 is among them, a later call
                // finds it set and does nothing.
                c.V0 = c.V0 | 2256;
                MEM.WriteU32(c.V1 + 80, c.V0);
                c.A0 = MEM.ReadU32(c.A0 + 1328);
                c.V0 = MEM.ReadU32(c.A0 + 84);
                c.V1 = 65536;
                c.V0 = c.V0 | c.V1;
                MEM.WriteU32(c.A0 + 84, c.V0);
                c.V0 = MEM.ReadU16(c.S0 + 20);
                MEM.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = MEM.ReadU16(c.S0 + 26);
                MEM.WriteU16(c.SP + 18, (ushort)c.V0);
                c.V0 = 2148466688;
                c.A0 = MEM.ReadU16(c.S0 + 32);
                c.V1 = MEM.ReadU32(c.V0 - 9192);
                MEM.WriteU16(c.SP + 20, (ushort)c.A0);
                c.V0 = MEM.ReadU16(c.V1 + 4);
                c.A1 = c.SP + 24;
                MEM.WriteU16(c.SP + 24, (ushort)c.V0);
                c.V0 = MEM.ReadU16(c.V1 + 10);
                c.A0 = 2148466688;
                MEM.WriteU16(c.SP + 26, (ushort)c.V0);
                c.V1 = MEM.ReadU16(c.V1 + 16);
                c.V0 = 1;
                MEM.WriteU32(c.A0 - 9200, c.V0);
                c.A0 = c.SP + 16;
                MEM.WriteU16(c.SP + 28, (ushort)c.V1);
                c.RA = 2147558188;
                MediEvil_game.func_800B2B68(c, m);
                c.A0 = c.V0;
                // Shifting left and then arithmetic right by 16 reads the low halfword as signed.
                // For example, 0x00010300 reads as 768 and is applied, while 0xFFFF reads as -1
                // and is skipped.
                c.V0 = c.A0 * 65536;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V1 = MEM.ReadU32(c.S0 + 128);
                    c.V0 = MEM.ReadU16(c.V1 + 66);
                    // The result is added to the halfword at offset 66 of the object at offset
                    // 128, and the sum is wrapped to 0..4095; for example, 4000 + 768 = 4768 is
                    // stored as 672.
                    c.V0 = c.V0 + c.A0;
                    MEM.WriteU16(c.V1 + 66, (ushort)c.V0);
                    c.V1 = MEM.ReadU32(c.S0 + 128);
                    c.V0 = MEM.ReadU16(c.V1 + 66);
                    c.V0 = c.V0 & 4095;
                    MEM.WriteU16(c.V1 + 66, (ushort)c.V0);
                }
            }
            c.RA = MEM.ReadU32(c.SP + 36);
            c.S0 = MEM.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }
    }
}
