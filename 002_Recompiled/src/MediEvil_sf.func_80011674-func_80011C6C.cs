/*
 * Runs a set of handlers that work on one object reached through the pointer stored at offset 164
 * from the fixed base 528482304, and on the objects linked from that object's +144 and +12 fields.
 * Methods pass arguments in A0–A3 plus stack slots from SP+16, call routines in MediEvil_game, and
 * read and write the emulated registers in CpuContext and the memory behind PSMemory.
 * func_80011930_sf sets the +144 object's word +72 to 0 and word +76 to all ones. func_80011ACC_sf
 * and func_80011C6C branch on whether +72 equals 1, and func_80011C24 calls func_8006820C only
 * when +76 holds something other than all ones. func_80011750_sf and func_800117F4_sf run the
 * later steps of func_800116DC, so they need its 40-byte frame and its S registers already in
 * place.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_sf
    {
        /// <summary>
        /// Loads the base object, follows its +144 field and then that object's +52 field, and
        /// reads the signed byte at +92. A value of 13 or 18 skips every call. Any other value
        /// calls func_80048DB8, and a nonzero result from it leads to func_80046D74(4, 1). V0 is 0
        /// on return in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011674(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is some other IMemory implementation, so
            // callers must pass a PSMemory.
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.A3 = a.ReadU32((uint)(c.V0 + 164U));
            // Reserves a 24-byte frame so RA survives the calls below in slot SP+16; the epilogue
            // restores RA and pops the same 24 bytes.
            c.SP -= 24U;
            a.WriteU32((uint)(c.SP + 16U), c.RA);
            c.A1 = a.ReadU32((uint)(c.A3 + 144U));
            c.V0 = a.ReadU32((uint)(c.A1 + 52U));
            // The byte is sign-extended: 13 (0x0D) matches the first check, while a stored 0xF3
            // becomes 0xFFFFFFF3 (-13) and matches neither 13 nor 18.
            c.V1 = (uint)((sbyte)a.ReadU8((uint)(c.V0 + 92U)));
            c.V0 = 13U;
            if (c.V1 == c.V0)
            {
                c.V0 = 18U;
            }
            else
            {
                c.V0 = 18U;
                if (c.V1 == c.V0)
                {
                    c.A0 = 4U;
                }
                else
                {
                    c.A0 = 4U;
                    // A2 and A3 carry addresses inside the base object (+16 and +36), not the
                    // values stored there; A1 is the +144 object loaded above.
                    c.A2 = c.A3 + 16U;
                    c.A3 = c.A3 + 36U;
                    // RA is set to the value a jump-and-link from this point would leave, so the
                    // callee sees the expected return address.
                    c.RA = 0x800116B8;
                    MediEvil_game.func_80048DB8(c, m);
                    // A zero result ends the method without calling func_80046D74.
                    if (c.V0 == 0U)
                    {
                        c.A0 = 4U;
                    }
                    else
                    {
                        c.A0 = 4U;
                        c.A1 = 1U;
                        c.RA = 0x800116C8;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
            c.V0 = 0U;
            c.RA = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 24U;
            return;
        }

        /// <summary>
        /// Saves RA and S0–S2 in a 40-byte frame. It calls func_80048DB8 with A0=4, A1 set to the
        /// +144 object (kept in S1), and A2/A3 set to base object +16/+36, and keeps the result in
        /// S2. A zero result only calls func_80046D74(1, 1). Otherwise the method may run a second
        /// check and an extra call sequence, then recomputes halfwords +44 and +46 of the S1 object
        /// and clears +48. V0 is 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800116DC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40U;
            a.WriteU32((uint)(c.SP + 24U), c.S0);
            // S0 holds the fixed base across the calls, and func_80011750_sf reads through it as
            // well, so it must still equal 528482304 there.
            c.S0 = 528482304U;
            c.A3 = a.ReadU32((uint)(c.S0 + 164U));
            c.A0 = 4U;
            a.WriteU32((uint)(c.SP + 36U), c.RA);
            a.WriteU32((uint)(c.SP + 32U), c.S2);
            a.WriteU32((uint)(c.SP + 28U), c.S1);
            c.A2 = c.A3 + 16U;
            c.S1 = a.ReadU32((uint)(c.A3 + 144U));
            c.A3 = c.A3 + 36U;
            c.A1 = c.S1;
            c.RA = 0x80011710;
            MediEvil_game.func_80048DB8(c, m);
            // S2 keeps the first func_80048DB8 result; S2+36 later becomes A1 for func_8003B088.
            c.S2 = c.V0;
            if (c.S2 == 0U)
            {
                // When func_80048DB8 returns 0, func_80046D74 gets A0=1 and A1=1, and the method
                // returns 0 without touching the S1 object.
                c.A0 = 1U;
                c.A1 = c.A0;
                c.RA = 0x80011724;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0U;
            }
            else
            {
                c.A0 = 1U;
                // The base object pointer is read again after the call. Its +12 object's byte +6
                // must equal 1 for the second func_80048DB8 check to run.
                c.A3 = a.ReadU32((uint)(c.S0 + 164U));
                c.V0 = a.ReadU32((uint)(c.A3 + 12U));
                c.V1 = a.ReadU8((uint)(c.V0 + 6U));
                c.V0 = 1U;
                if (c.V1 != c.V0)
                {
                    c.A1 = c.S2 + 36U;
                }
                else
                {
                    c.A1 = c.S2 + 36U;
                    // The second check uses A0=0 instead of 4, with the same S1 object and base
                    // +16/+36 arguments.
                    c.A0 = 0U;
                    c.A1 = c.S1;
                    c.A2 = c.A3 + 16U;
                    c.A3 = c.A3 + 36U;
                    c.RA = 0x80011760;
                    MediEvil_game.func_80048DB8(c, m);
                    if (c.V0 == 0U)
                    {
                        c.A1 = c.S2 + 36U;
                    }
                    else
                    {
                        c.A1 = c.S2 + 36U;
                        c.V1 = a.ReadU32((uint)(c.S0 + 164U));
                        // The halfword at base+98 is read signed. A value of -31 sets V0 to 1 and
                        // enters the block; -30 or anything larger skips it.
                        c.V0 = (uint)((short)a.ReadU16((uint)(c.V1 + 98U)));
                        c.V0 = ((int)c.V0 < -30) ? 1U : 0;
                        if (c.V0 == 0)
                        {
                            c.A2 = c.S1 + 36U;
                        }
                        else
                        {
                            c.A2 = c.S1 + 36U;
                            // func_80043434 gets A0=30, A1=0, and A2/A3 set to the unsigned
                            // halfwords at base +36 and +40. Arguments past the fourth go in stack
                            // slots from SP+16: here the halfword at base +44 and 0. base+98 is
                            // reset to 0 first, so this block runs again only after that halfword
                            // falls below -30 once more.
                            c.A0 = 30U;
                            c.A2 = a.ReadU16((uint)(c.V1 + 36U));
                            c.A3 = a.ReadU16((uint)(c.V1 + 40U));
                            c.V0 = a.ReadU16((uint)(c.V1 + 44U));
                            c.A1 = 0U;
                            a.WriteU16((uint)(c.V1 + 98U), (ushort)((ushort)0U));
                            a.WriteU32((uint)(c.SP + 20U), 0U);
                            a.WriteU32((uint)(c.SP + 16U), c.V0);
                            c.RA = 0x800117A8;
                            MediEvil_game.func_80043434(c, m);
                            c.RA = 0x800117B0;
                            // func_800434EC's V0 is used as a pointer to an object whose fields
                            // +16 to +44 receive a copy of the base object's matching fields.
                            MediEvil_game.func_800434EC(c, m);
                            c.A2 = a.ReadU32((uint)(c.S0 + 164U));
                            // Copies 30 bytes: the words at +16, +20, +24 and +28, the halfword at
                            // +32, and the words at +36, +40 and +44. Bytes +34 and +35 are not
                            // copied.
                            c.V1 = a.ReadU32((uint)(c.A2 + 16U));
                            a.WriteU32((uint)(c.V0 + 16U), c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 20U));
                            a.WriteU32((uint)(c.V0 + 20U), c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 24U));
                            a.WriteU32((uint)(c.V0 + 24U), c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 28U));
                            a.WriteU32((uint)(c.V0 + 28U), c.V1);
                            c.V1 = a.ReadU16((uint)(c.A2 + 32U));
                            a.WriteU16((uint)(c.V0 + 32U), (ushort)c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 36U));
                            a.WriteU32((uint)(c.V0 + 36U), c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 40U));
                            c.A0 = 159U;
                            a.WriteU32((uint)(c.V0 + 40U), c.V1);
                            c.V1 = a.ReadU32((uint)(c.A2 + 44U));
                            c.A1 = 1U;
                            a.WriteU32((uint)(c.V0 + 44U), c.V1);
                            // The target object's +144 field points to a record that gets halfword
                            // 71 at +0, halfword 0 at +2 and the base object pointer at +4.
                            // func_80048548 is then called with A0=159 and A1=1.
                            c.V0 = a.ReadU32((uint)(c.V0 + 144U));
                            c.V1 = 71U;
                            a.WriteU16((uint)(c.V0 + 0U), (ushort)c.V1);
                            a.WriteU16((uint)(c.V0 + 2U), (ushort)0U);
                            a.WriteU32((uint)(c.V0 + 4U), c.A2);
                            c.RA = 0x80011830;
                            MediEvil_game.func_80048548(c, m);
                            c.A1 = c.S2 + 36U;
                        }
                    }
                }
                // Every path reaches this point with A1 = S2+36; func_8003B088 also gets A0 = base
                // object +36, A2 = S1+36 and A3 = 1.
                c.A2 = c.S1 + 36U;
                c.S0 = 528482304U;
                c.A0 = a.ReadU32((uint)(c.S0 + 164U));
                c.A3 = 1U;
                c.A0 = c.A0 + 36U;
                c.RA = 0x8001184C;
                MediEvil_game.func_8003B088(c, m);
                c.A2 = 16U;
                c.V0 = a.ReadU32((uint)(c.S0 + 164U));
                // func_8003BCC8 gets A0 = signed halfword at S1+44, A1 = signed halfword at S1+36,
                // A2 = 16, and 512 in stack slot SP+16. Its result replaces S1+44.
                c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 44U)));
                c.V0 = a.ReadU32((uint)(c.V0 + 12U));
                c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 36U)));
                c.A3 = a.ReadU8((uint)(c.V0 + 16U));
                c.V0 = 512U;
                a.WriteU32((uint)(c.SP + 16U), c.V0);
                // A3 is byte +16 of the base object's +12 object times 16, so a byte of 3 gives
                // 48.
                c.A3 = c.A3 << 4;
                c.RA = 0x80011874;
                MediEvil_game.func_8003BCC8(c, m);
                c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 46U)));
                c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 38U)));
                c.A2 = 16U;
                // This store must come before the next call, which overwrites V0.
                a.WriteU16((uint)(c.S1 + 44U), (ushort)c.V0);
                c.RA = 0x80011888;
                // func_8003BC2C gets the signed halfwords at S1+46 and S1+38 with A2=16, and its
                // result goes into S1+46.
                MediEvil_game.func_8003BC2C(c, m);
                c.A1 = a.ReadU32((uint)(c.S0 + 164U));
                // func_800B3150 gets the address of S1+44, where the halfwords +44, +46 and +48
                // were just written, and the address of base object +16.
                c.A0 = c.S1 + 44U;
                a.WriteU16((uint)(c.S1 + 46U), (ushort)c.V0);
                a.WriteU16((uint)(c.S1 + 48U), (ushort)((ushort)0U));
                c.A1 = c.A1 + 16U;
                c.RA = 0x800118A0;
                MediEvil_game.func_800B3150(c, m);
                c.V0 = 0U;
            }
            // Restores RA and S0–S2 from the prologue slots and pops the 40-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 36U));
            c.S2 = a.ReadU32((uint)(c.SP + 32U));
            c.S1 = a.ReadU32((uint)(c.SP + 28U));
            c.S0 = a.ReadU32((uint)(c.SP + 24U));
            c.SP += 40U;
            return;
        }

        /// <summary>
        /// Runs the same steps as func_800116DC from its second func_80048DB8 call to the end, but
        /// has no prologue. The caller must already have reserved the 40-byte frame, with RA and
        /// S0–S2 saved at SP+36 down to SP+24. It must also set A0, set A3 to the base object
        /// pointer, and set S0 to the base, S1 to the +144 object and S2 to the first check result.
        /// The method pops that frame and returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = c.S1;
            c.A2 = c.A3 + 16U;
            c.A3 = c.A3 + 36U;
            c.RA = 0x80011760;
            MediEvil_game.func_80048DB8(c, m);
            // A zero result skips the threshold block and goes straight to the shared update of
            // the S1 object.
            if (c.V0 == 0U)
            {
                c.A1 = c.S2 + 36U;
            }
            else
            {
                c.A1 = c.S2 + 36U;
                c.V1 = a.ReadU32((uint)(c.S0 + 164U));
                c.V0 = (uint)((short)a.ReadU16((uint)(c.V1 + 98U)));
                // Same -30 threshold as in func_800116DC: a halfword of -31 at base+98 runs the
                // block and resets it to 0.
                c.V0 = ((int)c.V0 < -30) ? 1U : 0;
                if (c.V0 == 0)
                {
                    c.A2 = c.S1 + 36U;
                }
                else
                {
                    c.A2 = c.S1 + 36U;
                    c.A0 = 30U;
                    c.A2 = a.ReadU16((uint)(c.V1 + 36U));
                    c.A3 = a.ReadU16((uint)(c.V1 + 40U));
                    c.V0 = a.ReadU16((uint)(c.V1 + 44U));
                    c.A1 = 0U;
                    a.WriteU16((uint)(c.V1 + 98U), (ushort)((ushort)0U));
                    a.WriteU32((uint)(c.SP + 20U), 0U);
                    a.WriteU32((uint)(c.SP + 16U), c.V0);
                    c.RA = 0x800117A8;
                    MediEvil_game.func_80043434(c, m);
                    c.RA = 0x800117B0;
                    MediEvil_game.func_800434EC(c, m);
                    c.A2 = a.ReadU32((uint)(c.S0 + 164U));
                    c.V1 = a.ReadU32((uint)(c.A2 + 16U));
                    a.WriteU32((uint)(c.V0 + 16U), c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 20U));
                    a.WriteU32((uint)(c.V0 + 20U), c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 24U));
                    a.WriteU32((uint)(c.V0 + 24U), c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 28U));
                    a.WriteU32((uint)(c.V0 + 28U), c.V1);
                    c.V1 = a.ReadU16((uint)(c.A2 + 32U));
                    a.WriteU16((uint)(c.V0 + 32U), (ushort)c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 36U));
                    a.WriteU32((uint)(c.V0 + 36U), c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 40U));
                    c.A0 = 159U;
                    a.WriteU32((uint)(c.V0 + 40U), c.V1);
                    c.V1 = a.ReadU32((uint)(c.A2 + 44U));
                    c.A1 = 1U;
                    a.WriteU32((uint)(c.V0 + 44U), c.V1);
                    c.V0 = a.ReadU32((uint)(c.V0 + 144U));
                    c.V1 = 71U;
                    a.WriteU16((uint)(c.V0 + 0U), (ushort)c.V1);
                    a.WriteU16((uint)(c.V0 + 2U), (ushort)0U);
                    a.WriteU32((uint)(c.V0 + 4U), c.A2);
                    c.RA = 0x80011830;
                    MediEvil_game.func_80048548(c, m);
                    c.A1 = c.S2 + 36U;
                }
            }
            // From here on, the code is the same update of S1 +44, +46 and +48 that func_800116DC
            // ends with.
            c.A2 = c.S1 + 36U;
            c.S0 = 528482304U;
            c.A0 = a.ReadU32((uint)(c.S0 + 164U));
            c.A3 = 1U;
            c.A0 = c.A0 + 36U;
            c.RA = 0x8001184C;
            MediEvil_game.func_8003B088(c, m);
            c.A2 = 16U;
            c.V0 = a.ReadU32((uint)(c.S0 + 164U));
            c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 44U)));
            c.V0 = a.ReadU32((uint)(c.V0 + 12U));
            c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 36U)));
            c.A3 = a.ReadU8((uint)(c.V0 + 16U));
            c.V0 = 512U;
            a.WriteU32((uint)(c.SP + 16U), c.V0);
            c.A3 = c.A3 << 4;
            c.RA = 0x80011874;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 46U)));
            c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 38U)));
            c.A2 = 16U;
            a.WriteU16((uint)(c.S1 + 44U), (ushort)c.V0);
            c.RA = 0x80011888;
            MediEvil_game.func_8003BC2C(c, m);
            c.A1 = a.ReadU32((uint)(c.S0 + 164U));
            c.A0 = c.S1 + 44U;
            a.WriteU16((uint)(c.S1 + 46U), (ushort)c.V0);
            a.WriteU16((uint)(c.S1 + 48U), (ushort)((ushort)0U));
            c.A1 = c.A1 + 16U;
            c.RA = 0x800118A0;
            MediEvil_game.func_800B3150(c, m);
            c.V0 = 0U;
            // Pops the 40-byte frame the caller set up, restoring RA and S0–S2 from it.
            c.RA = a.ReadU32((uint)(c.SP + 36U));
            c.S2 = a.ReadU32((uint)(c.SP + 32U));
            c.S1 = a.ReadU32((uint)(c.SP + 28U));
            c.S0 = a.ReadU32((uint)(c.SP + 24U));
            c.SP += 40U;
            return;
        }

        /// <summary>
        /// Starts partway through the 30-byte copy and finishes it. The caller must already have
        /// copied base +16 through +32, with A2 = base object pointer and V0 = the object from
        /// func_800434EC. The 40-byte frame and S1/S2 must be set as in func_800116DC. The method
        /// then runs the func_80048548 step and the shared S1 update, and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32((uint)(c.A2 + 36U));
            a.WriteU32((uint)(c.V0 + 36U), c.V1);
            c.V1 = a.ReadU32((uint)(c.A2 + 40U));
            c.A0 = 159U;
            a.WriteU32((uint)(c.V0 + 40U), c.V1);
            c.V1 = a.ReadU32((uint)(c.A2 + 44U));
            c.A1 = 1U;
            a.WriteU32((uint)(c.V0 + 44U), c.V1);
            c.V0 = a.ReadU32((uint)(c.V0 + 144U));
            c.V1 = 71U;
            a.WriteU16((uint)(c.V0 + 0U), (ushort)c.V1);
            a.WriteU16((uint)(c.V0 + 2U), (ushort)0U);
            a.WriteU32((uint)(c.V0 + 4U), c.A2);
            c.RA = 0x80011830;
            MediEvil_game.func_80048548(c, m);
            c.A1 = c.S2 + 36U;
            c.A2 = c.S1 + 36U;
            // S0 is reset to the base here, and nothing before this line reads it, so the incoming
            // S0 is not used.
            c.S0 = 528482304U;
            c.A0 = a.ReadU32((uint)(c.S0 + 164U));
            c.A3 = 1U;
            c.A0 = c.A0 + 36U;
            c.RA = 0x8001184C;
            MediEvil_game.func_8003B088(c, m);
            c.A2 = 16U;
            c.V0 = a.ReadU32((uint)(c.S0 + 164U));
            c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 44U)));
            c.V0 = a.ReadU32((uint)(c.V0 + 12U));
            c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 36U)));
            c.A3 = a.ReadU8((uint)(c.V0 + 16U));
            c.V0 = 512U;
            a.WriteU32((uint)(c.SP + 16U), c.V0);
            c.A3 = c.A3 << 4;
            c.RA = 0x80011874;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)((short)a.ReadU16((uint)(c.S1 + 46U)));
            c.A1 = (uint)((short)a.ReadU16((uint)(c.S1 + 38U)));
            c.A2 = 16U;
            a.WriteU16((uint)(c.S1 + 44U), (ushort)c.V0);
            c.RA = 0x80011888;
            MediEvil_game.func_8003BC2C(c, m);
            c.A1 = a.ReadU32((uint)(c.S0 + 164U));
            c.A0 = c.S1 + 44U;
            a.WriteU16((uint)(c.S1 + 46U), (ushort)c.V0);
            a.WriteU16((uint)(c.S1 + 48U), (ushort)((ushort)0U));
            c.A1 = c.A1 + 16U;
            c.RA = 0x800118A0;
            MediEvil_game.func_800B3150(c, m);
            c.V0 = 0U;
            c.RA = a.ReadU32((uint)(c.SP + 36U));
            c.S2 = a.ReadU32((uint)(c.SP + 32U));
            c.S1 = a.ReadU32((uint)(c.SP + 28U));
            c.S0 = a.ReadU32((uint)(c.SP + 24U));
            c.SP += 40U;
            return;
        }

        /// <summary>
        /// Calls func_80048214 with whatever A0–A3 the caller passed. It then follows the base
        /// object → +144 → +52 → +144 chain and zeroes word +12 of the last object. This is the
        /// same +144/+52 chain func_80011674 reads its sign byte through. V0 ends holding that last
        /// pointer, not a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800118BC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24U;
            a.WriteU32((uint)(c.SP + 16U), c.RA);
            c.RA = 0x800118CC;
            MediEvil_game.func_80048214(c, m);
            c.V0 = 528482304U;
            c.V0 = a.ReadU32((uint)(c.V0 + 164U));
            c.V0 = a.ReadU32((uint)(c.V0 + 144U));
            c.V0 = a.ReadU32((uint)(c.V0 + 52U));
            c.V0 = a.ReadU32((uint)(c.V0 + 144U));
            a.WriteU32((uint)(c.V0 + 12U), 0U);
            c.RA = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 24U;
            return;
        }

        /// <summary>
        /// Calls func_8003C3F4 with A0 set to the base object's +144 object, inside a 24-byte frame
        /// that preserves RA. V0 is whatever the callee leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011904_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = a.ReadU32((uint)(c.V0 + 164U));
            c.SP -= 24U;
            a.WriteU32((uint)(c.SP + 16U), c.RA);
            c.A0 = a.ReadU32((uint)(c.V0 + 144U));
            c.RA = 0x80011920;
            MediEvil_game.func_8003C3F4(c, m);
            c.RA = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 24U;
            return;
        }

        /// <summary>
        /// Sets up the +144 object (S0) from the base object. It calls func_80047FC8 with the
        /// caller's arguments, copies base +16..+44 into S0 +40..+68, and stores S0+40's address
        /// into an object reached through base +116. It then picks func_80046D74(18, 1) or (13, 1)
        /// by bit 512, calls func_8003C344 with ten arguments, and finally sets S0+72 and S0+76.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011930_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 56U;
            a.WriteU32((uint)(c.SP + 48U), c.S2);
            c.S2 = 528482304U;
            c.V0 = a.ReadU32((uint)(c.S2 + 164U));
            a.WriteU32((uint)(c.SP + 52U), c.RA);
            a.WriteU32((uint)(c.SP + 44U), c.S1);
            a.WriteU32((uint)(c.SP + 40U), c.S0);
            // S1 keeps base object +8, whose fields +90 to +100 feed func_8003C344; S0 keeps the
            // +144 object.
            c.S1 = a.ReadU32((uint)(c.V0 + 8U));
            c.S0 = a.ReadU32((uint)(c.V0 + 144U));
            c.RA = 0x8001195C;
            MediEvil_game.func_80047FC8(c, m);
            // The base pointer is loaded again after the call instead of being held in a register
            // the callee may change.
            c.V1 = a.ReadU32((uint)(c.S2 + 164U));
            // Copies the same 30-byte layout as func_800116DC (four words, a halfword, three
            // words), shifted by 24: base +16 lands at S0+40 and base +44 at S0+68.
            c.V0 = a.ReadU32((uint)(c.V1 + 16U));
            a.WriteU32((uint)(c.S0 + 40U), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 20U));
            a.WriteU32((uint)(c.S0 + 44U), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 24U));
            a.WriteU32((uint)(c.S0 + 48U), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 28U));
            a.WriteU32((uint)(c.S0 + 52U), c.V0);
            c.V0 = a.ReadU16((uint)(c.V1 + 32U));
            a.WriteU16((uint)(c.S0 + 56U), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 36U));
            a.WriteU32((uint)(c.S0 + 60U), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 40U));
            a.WriteU32((uint)(c.S0 + 64U), c.V0);
            c.V0 = a.ReadU32((uint)(c.V1 + 44U));
            a.WriteU32((uint)(c.S0 + 68U), c.V0);
            // Follows base object +116 → +4 → +32 → +4 and stores the address S0+40 (not its
            // contents) at +12 of that object, so that object refers to the block just copied.
            c.V0 = a.ReadU32((uint)(c.V1 + 116U));
            c.V0 = a.ReadU32((uint)(c.V0 + 4U));
            c.V0 = a.ReadU32((uint)(c.V0 + 32U));
            c.A0 = a.ReadU32((uint)(c.V0 + 4U));
            c.V0 = c.S0 + 40U;
            a.WriteU32((uint)(c.A0 + 12U), c.V0);
            // Tests bit 512 of word +40 in the base object's +12 object. Clear takes the
            // func_80046D74(18, 1) path; set takes the (13, 1) path.
            c.V0 = a.ReadU32((uint)(c.V1 + 12U));
            c.V0 = a.ReadU32((uint)(c.V0 + 40U));
            c.V0 = c.V0 & 512U;
            if (c.V0 == 0U)
            {
                c.A0 = 13U;
                c.A0 = 18U;
                c.A1 = 1U;
                c.RA = 0x80011A20;
                MediEvil_game.func_80046D74(c, m);
                c.A1 = a.ReadU32((uint)(c.S2 + 164U));
                c.V0 = a.ReadU32((uint)(c.A1 + 12U));
                c.V0 = a.ReadU8((uint)(c.V0 + 6U));
                // When byte +6 of the base object's +12 object is zero, three base object fields
                // change. Word +80 gains bits 2048 and 16 (2064), byte +52 loses bit 8 (mask 247),
                // and word +84 gains bit 65536. A nonzero byte leaves all three unchanged.
                if (c.V0 != 0U)
                {
                    c.A0 = 65536U;
                }
                else
                {
                    c.A0 = 65536U;
                    c.V0 = a.ReadU32((uint)(c.A1 + 80U));
                    c.V1 = a.ReadU8((uint)(c.A1 + 52U));
                    c.V0 = c.V0 | 2064U;
                    a.WriteU32((uint)(c.A1 + 80U), c.V0);
                    c.V0 = a.ReadU32((uint)(c.A1 + 84U));
                    c.V1 = c.V1 & 247U;
                    a.WriteU8((uint)(c.A1 + 52U), (byte)c.V1);
                    c.V0 = c.V0 | c.A0;
                    a.WriteU32((uint)(c.A1 + 84U), c.V0);
                }
            }
            else
            {
                c.A0 = 13U;
                c.A1 = 1U;
                c.RA = 0x80011A0C;
                MediEvil_game.func_80046D74(c, m);
            }
            // func_8003C344 gets A0=304, A1=32 and A2=A3=0, plus six stack words. SP+16 holds word
            // S1+100; SP+20/24/28 hold the signed halfwords S1+94, +96 and +98; SP+32 holds byte
            // S1+90; SP+36 holds the S0 object pointer.
            c.V0 = a.ReadU32((uint)(c.S1 + 100U));
            a.WriteU32((uint)(c.SP + 16U), c.V0);
            c.V0 = (uint)((short)a.ReadU16((uint)(c.S1 + 94U)));
            c.A0 = 304U;
            a.WriteU32((uint)(c.SP + 20U), c.V0);
            c.V0 = (uint)((short)a.ReadU16((uint)(c.S1 + 96U)));
            c.A1 = 32U;
            a.WriteU32((uint)(c.SP + 24U), c.V0);
            c.V0 = (uint)((short)a.ReadU16((uint)(c.S1 + 98U)));
            c.A2 = 0U;
            a.WriteU32((uint)(c.SP + 28U), c.V0);
            c.V0 = a.ReadU8((uint)(c.S1 + 90U));
            c.A3 = c.A2;
            a.WriteU32((uint)(c.SP + 36U), c.S0);
            a.WriteU32((uint)(c.SP + 32U), c.V0);
            c.RA = 0x80011AA8;
            MediEvil_game.func_8003C344(c, m);
            // These stores come after func_8003C344, so they are what the object holds on return.
            // +72 = 0 makes func_80011ACC_sf copy from the base object and makes func_80011C6C
            // clear bit 4. +76 = all ones makes func_80011C24 skip func_8006820C.
            c.V0 = uint.MaxValue;
            a.WriteU32((uint)(c.S0 + 72U), (uint)0U);
            a.WriteU32((uint)(c.S0 + 76U), c.V0);
            c.RA = a.ReadU32((uint)(c.SP + 52U));
            c.S2 = a.ReadU32((uint)(c.SP + 48U));
            c.S1 = a.ReadU32((uint)(c.SP + 44U));
            c.S0 = a.ReadU32((uint)(c.SP + 40U));
            c.SP += 56U;
            return;
        }

        /// <summary>
        /// Refreshes the +144 object's block at +40..+68 according to its word +72. Any value but 1
        /// copies base +16..+44 into it, as func_80011930_sf does. A value of 1 writes 4096 to
        /// words +40 and +48 and to halfword +56, and zeroes words +44 and +52. It then calls
        /// func_800AC700 and copies only base +36..+44 into +60..+68.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011ACC_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32U;
            a.WriteU32((uint)(c.SP + 20U), c.S1);
            c.S1 = 528482304U;
            c.A0 = a.ReadU32((uint)(c.S1 + 164U));
            a.WriteU32((uint)(c.SP + 24U), c.RA);
            a.WriteU32((uint)(c.SP + 16U), c.S0);
            c.S0 = a.ReadU32((uint)(c.A0 + 144U));
            c.V1 = a.ReadU32((uint)(c.S0 + 72U));
            c.V0 = 1U;
            if (c.V1 != c.V0)
            {
                c.V0 = 4096U;
                c.V0 = a.ReadU32((uint)(c.A0 + 16U));
                a.WriteU32((uint)(c.S0 + 40U), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 20U));
                a.WriteU32((uint)(c.S0 + 44U), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 24U));
                a.WriteU32((uint)(c.S0 + 48U), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 28U));
                a.WriteU32((uint)(c.S0 + 52U), c.V0);
                c.V0 = a.ReadU16((uint)(c.A0 + 32U));
                a.WriteU16((uint)(c.S0 + 56U), (ushort)c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 36U));
                a.WriteU32((uint)(c.S0 + 60U), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 40U));
                a.WriteU32((uint)(c.S0 + 64U), c.V0);
                c.V0 = a.ReadU32((uint)(c.A0 + 44U));
                a.WriteU32((uint)(c.S0 + 68U), c.V0);
            }
            else
            {
                c.V0 = 4096U;
                // +38 is the halfword func_80011C6C steps down by 768 each time it runs with +72
                // equal to 1; A1 points func_800AC700 at S0+40.
                c.A0 = (uint)((short)a.ReadU16((uint)(c.S0 + 38U)));
                c.A1 = c.S0 + 40U;
                a.WriteU32((uint)(c.S0 + 40U), c.V0);
                a.WriteU32((uint)(c.S0 + 44U), 0U);
                a.WriteU32((uint)(c.S0 + 48U), c.V0);
                a.WriteU32((uint)(c.S0 + 52U), 0U);
                a.WriteU16((uint)(c.S0 + 56U), (ushort)c.V0);
                c.RA = 0x80011B1C;
                MediEvil_game.func_800AC700(c, m);
                // A0 was reused for the call argument, so the base object pointer is read again
                // through S1, which holds the base.
                c.V1 = a.ReadU32((uint)(c.S1 + 164U));
                c.V0 = a.ReadU32((uint)(c.V1 + 36U));
                a.WriteU32((uint)(c.S0 + 60U), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 40U));
                a.WriteU32((uint)(c.S0 + 64U), c.V0);
                c.V0 = a.ReadU32((uint)(c.V1 + 44U));
                a.WriteU32((uint)(c.S0 + 68U), c.V0);
            }
            c.RA = a.ReadU32((uint)(c.SP + 24U));
            c.S1 = a.ReadU32((uint)(c.SP + 20U));
            c.S0 = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 32U;
            return;
        }

        /// <summary>
        /// Reads a pointer from the fixed address 2148466688 - 9432 and checks its halfword +0.
        /// When that is 1, it follows the pointer's +4 field, then that object's +12 field, and
        /// reads halfword +4 there. If that halfword equals 13, it calls func_80048548(127, 1);
        /// otherwise it calls func_80047210 with A0=127. When +0 is not 1, it calls func_80047210
        /// with A0 still holding the loaded pointer. A1 stays as the caller passed it in both
        /// func_80047210 calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BBC_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688U;
            c.A0 = a.ReadU32((uint)(c.V0 - 9432U));
            c.SP -= 24U;
            a.WriteU32((uint)(c.SP + 16U), c.RA);
            c.V1 = a.ReadU16((uint)(c.A0 + 0U));
            c.V0 = 1U;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32((uint)(c.A0 + 4U));
                c.V0 = a.ReadU32((uint)(c.V0 + 12U));
                c.V1 = a.ReadU16((uint)(c.V0 + 4U));
                c.V0 = 13U;
                if (c.V1 != c.V0)
                {
                    c.A0 = 127U;
                    c.RA = 0x80011C14;
                    MediEvil_game.func_80047210(c, m);
                }
                else
                {
                    c.A0 = 127U;
                    c.A1 = 1U;
                    c.RA = 0x80011C04;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            else
            {
                c.RA = 0x80011C14;
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 24U;
            return;
        }

        /// <summary>
        /// Calls func_8003C3F4 on the base object's +144 object, kept in S0 across the call. Unless
        /// that object's word +76 is 0xFFFFFFFF, it then calls func_8006820C with that word as A0
        /// and A1=1. After func_80011930_sf, +76 holds all ones, so func_8006820C is skipped until
        /// some other store changes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C24(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = a.ReadU32((uint)(c.V0 + 164U));
            c.SP -= 24U;
            a.WriteU32((uint)(c.SP + 20U), c.RA);
            a.WriteU32((uint)(c.SP + 16U), c.S0);
            c.S0 = a.ReadU32((uint)(c.V0 + 144U));
            c.A0 = c.S0;
            c.RA = 0x80011C44;
            MediEvil_game.func_8003C3F4(c, m);
            c.A0 = a.ReadU32((uint)(c.S0 + 76U));
            c.V0 = uint.MaxValue;
            if (c.A0 != c.V0)
            {
                c.A1 = 1U;
                c.RA = 0x80011C5C;
                MediEvil_game.func_8006820C(c, m);
            }
            c.RA = a.ReadU32((uint)(c.SP + 20U));
            c.S0 = a.ReadU32((uint)(c.SP + 16U));
            c.SP += 24U;
            return;
        }

        /// <summary>
        /// Calls nothing, so it needs no stack frame and leaves RA untouched. It branches on word
        /// +72 of the +144 object. A value of 1 steps that object's halfword +38 down by 768 and
        /// sets bit 4 in halfwords +78 and +174 of the object at (base object +124)+4. Any other
        /// value clears bit 4 in those same two halfwords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C6C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.A1 = a.ReadU32((uint)(c.V0 + 164U));
            c.A0 = a.ReadU32((uint)(c.A1 + 144U));
            c.V1 = a.ReadU32((uint)(c.A0 + 72U));
            c.V0 = 1U;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU16((uint)(c.A0 + 38U));
                // Subtracts 768 modulo 4096: 1000 becomes 232, while 500 goes to -268, which the
                // mask turns into 3828.
                c.V0 = c.V0 - 768U;
                c.V0 = c.V0 & 4095U;
                a.WriteU16((uint)(c.A0 + 38U), (ushort)c.V0);
                c.V0 = a.ReadU32((uint)(c.A1 + 124U));
                c.V1 = a.ReadU32((uint)(c.V0 + 4U));
                c.V0 = a.ReadU16((uint)(c.V1 + 78U));
                c.V0 = c.V0 | 4U;
                a.WriteU16((uint)(c.V1 + 78U), (ushort)c.V0);
                c.V0 = a.ReadU32((uint)(c.A1 + 124U));
                c.V1 = a.ReadU32((uint)(c.V0 + 4U));
                c.V0 = a.ReadU16((uint)(c.V1 + 174U));
                c.V0 = c.V0 | 4U;
                a.WriteU16((uint)(c.V1 + 174U), (ushort)c.V0);
                return;
            }
            c.V0 = a.ReadU32((uint)(c.A1 + 124U));
            c.V1 = a.ReadU32((uint)(c.V0 + 4U));
            c.V0 = a.ReadU16((uint)(c.V1 + 78U));
            // 65531 keeps every bit of the halfword except the one worth 4, undoing the OR 4 of
            // the other branch.
            c.V0 = c.V0 & 65531U;
            a.WriteU16((uint)(c.V1 + 78U), (ushort)c.V0);
            c.V0 = a.ReadU32((uint)(c.A1 + 124U));
            c.V1 = a.ReadU32((uint)(c.V0 + 4U));
            c.V0 = a.ReadU16((uint)(c.V1 + 174U));
            c.V0 = c.V0 & 65531U;
            a.WriteU16((uint)(c.V1 + 174U), (ushort)c.V0);
            return;
        }
    }
}
