/*
 * Runs two independent checks and adjusts flags through external helpers. It first asks
 * func_80049B64 for an object (A0 43899, A1 1); if one comes back, a value measured from its
 * offset 36 must not exceed 639999 and its signed byte at 92 must equal 1 before a func_80047F60 /
 * func_80046D74(2, 1) / func_80047F98 sequence runs. Then, when halfword 1614 of the global record
 * is 15, it toggles bit 10 of an object's halfword at 32 according to the record's word at 12, and
 * for value 5 arms a timer on a looked-up object. The 24-byte frame saves RA and S0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800100A4(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 43899;
            c.A1 = 1;
            // RA and S0 are saved because S0 carries a pointer across calls and every call
            // overwrites RA.
            cm.WriteU32((uint)(c.SP + 20), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.RA = 2147549372;
            MediEvil_game.func_80049B64(c, m);
            // A zero result means no object was found, and the whole first block is skipped.
            c.S0 = c.V0;
            if (c.S0 != 0) {
                c.A0 = c.S0 + 36;
                c.RA = 2147549392;
                MediEvil_game.func_8003BBAC(c, m);
                // 589824 | 50175 builds 639999. The compare is unsigned, so a result of 640000 or
                // more skips the rest, while 639999 itself passes.
                c.V1 = 589824;
                c.V1 = c.V1 | 50175;
                c.V1 = (c.V1 < c.V0 ? 1u : 0u);
                if (c.V1 != 0) {
                    c.V0 = 0 + 1;
                }
                else {
                    c.V0 = 0 + 1;
                    // The byte at offset 92 is sign-extended, so values 128–255 read as negative
                    // and never equal 1.
                    c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.S0 + 92));
                    if (c.V1 == c.V0) {
                        c.A0 = c.S0;
                        c.RA = 2147549436;
                        // func_80047F60 before and func_80047F98 after enclose the func_80046D74
                        // call; the same pairing encloses func_80047CF4 further down.
                        MediEvil_game.func_80047F60(c, m);
                        c.A0 = 0 + 2;
                        c.A1 = 0 + 1;
                        c.RA = 2147549448;
                        MediEvil_game.func_80046D74(c, m);
                        c.RA = 2147549456;
                        MediEvil_game.func_80047F98(c, m);
                    }
                }
            }
            // S0 now holds the fixed base, and the global record pointer is re-read from base
            // minus 9412 after each call instead of being held in a register.
            c.S0 = 2148466688;
            c.V0 = cm.ReadU32((uint)(c.S0 - 9412));
            // Unsigned halfword compare, so only exactly 15 enters the second block.
            c.V1 = cm.ReadU16((uint)(c.V0 + 1614));
            c.V0 = 15;
            if (c.V1 == c.V0) {
                c.A0 = 46702;
                c.RA = 2147549492;
                MediEvil_game.func_8005BB9C(c, m);
                c.A1 = cm.ReadU32((uint)(c.S0 - 9412));
                // The object returned by func_8005BB9C (asked with 46702) stays in A0, and its
                // halfword at 32 is edited below.
                c.A0 = c.V0;
                c.V1 = cm.ReadU32((uint)(c.A1 + 12));
                c.V0 = 16;
                if (c.V1 == c.V0) {
                    c.V0 = cm.ReadU16((uint)(c.A0 + 32));
                    // 64511 is all ones except bit 10 (1024), so this clears that one flag; the
                    // other branch sets it.
                    c.V0 = c.V0 & 64511;
                    cm.WriteU16((uint)(c.A0 + 32), (ushort)c.V0);
                }
                else {
                    c.V0 = cm.ReadU16((uint)(c.A0 + 32));
                    c.V0 = c.V0 | 1024;
                    cm.WriteU16((uint)(c.A0 + 32), (ushort)c.V0);
                    // func_8003CB50 receives the word at offset 1328 of the global record.
                    c.A0 = cm.ReadU32((uint)(c.A1 + 1328));
                    c.RA = 2147549564;
                    MediEvil_game.func_8003CB50(c, m);
                    c.A0 = cm.ReadU32((uint)(c.S0 - 9412));
                    c.V1 = cm.ReadU32((uint)(c.A0 + 12));
                    c.V0 = 5;
                    // This inner check and everything after it is the same sequence that
                    // func_80010180_gg runs.
                    if (c.V1 == c.V0) {
                        c.A0 = cm.ReadU32((uint)(c.A0 + 1328));
                        c.RA = 2147549600;
                        MediEvil_game.func_80047F60(c, m);
                        c.A0 = 11;
                        c.A1 = 0;
                        c.RA = 2147549612;
                        MediEvil_game.func_80047CF4(c, m);
                        c.S0 = c.V0;
                        c.RA = 2147549620;
                        MediEvil_game.func_80047F98(c, m);
                        // No object from func_80047CF4 (A0 11, A1 0) means nothing is armed; V1
                        // ends as 1 either way.
                        if (c.S0 == 0) {
                            c.V1 = 0 + 1;
                        }
                        else {
                            c.V1 = 1;
                            // The found object's pointer at 144 leads to a second record, whose
                            // word 60 is set to 1 and whose halfword 64 is set to 450.
                            c.V0 = cm.ReadU32((uint)(c.S0 + 144));
                            cm.WriteU32((uint)(c.V0 + 60), (uint)c.V1);
                            c.V1 = 450;
                            cm.WriteU16((uint)(c.V0 + 64), (ushort)c.V1);
                        }
                    }
                }
            }
            // Restores in reverse order of the prologue, and SP returns to its entry value.
            c.RA = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
