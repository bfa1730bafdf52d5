/*
 * Runs the same tail as func_80040000 from the sign test on the offset-54 byte, entered with V0
 * already holding the object pointer from record word 4. The caller must also supply A1 = record
 * pointer, A3 = block pointer, V1 = flag word and S0 = the block's offset-8 pointer. It must also
 * provide a 32-byte frame with RA at SP+28 and S0 at SP+24, since every exit restores from it at
 * L3. V0 returns 1 only on the func_8004084C path.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040014(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // V0 is replaced by the signed byte it points at plus 54; a negative value exits through
        // L0 with A0 = 1.
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
        if ((int)c.V0 >= 0)
        {
            c.V0 = c.V1 & 1024;
            goto L1;
        }

        c.V0 = c.V1 & 1024;
        c.A0 = 1;
        L0:;
        Interrupts.Poll(c, m);
        c.A1 = 1;
        c.RA = 0x80040030;
        func_80046D74(c, m);
        c.V0 = 0;
        goto L3;
        L1:;
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            // A1 must still be the record pointer here, because the search takes record+40.
            c.A1 = c.A1 + 40;
            c.A2 = c.A3 + 16;
            c.A3 = c.A3 + 36;
            c.RA = 0x80040050;
            func_80048DB8(c, m);
            c.A0 = 0x1F800000;
            c.A0 = a.ReadU32(c.A0 + 164);
            c.V1 = a.ReadU32(c.A0 + 140);
            if (c.V0 == 0)
            {
                a.WriteU32(c.V1, c.V0);
            }
            else
            {
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.V1 + 8, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 40);
                a.WriteU32(c.V1 + 12, c.V0);
                c.V1 = a.ReadU32(c.A0 + 140);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = a.ReadU32(c.V0 + 44);
                a.WriteU32(c.V1 + 16, c.V0);
                c.RA = 0x800400BC;
                func_8004084C(c, m);
                c.A0 = c.V0;
                c.A1 = 1;
                c.RA = 0x800400C8;
                func_80046D74(c, m);
                c.V0 = 1;
                goto L3;
            }
        }

        // The block pointer is reloaded because func_80048DB8 may have changed the argument
        // registers.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = a.ReadU32(c.V0 + 140);
        c.V0 = a.ReadU32(c.V1 + 24);
        if (c.V0 != 0)
        {
            c.A3 = c.V1 + 28;
        }
        else
        {
            c.A3 = c.V1 + 28;
            c.A1 = a.ReadU32(c.S0 + 104);
            c.A0 = a.ReadU32(c.V1 + 4);
            c.A2 = a.ReadU32(c.S0 + 108);
            c.A0 = c.A0 + 36;
            c.RA = 0x80040108;
            func_8004A184(c, m);
            c.A0 = 0x1F800000;
            c.A0 = a.ReadU32(c.A0 + 164);
            c.V1 = a.ReadU32(c.A0 + 140);
            if (c.V0 != 0)
            {
                a.WriteU32(c.V1 + 24, c.V0);
                goto L2;
            }

            a.WriteU32(c.V1 + 24, c.V0);
            c.V0 = a.ReadU32(c.A0 + 104);
            c.V0 = c.V0 & 512;
            // A0 is 2 for L0 when flag bit 512 is set and 1 otherwise.
            if (c.V0 == 0)
            {
                c.A0 = 1;
                goto L0;
            }

            c.A0 = 1;
            c.A0 = 2;
            goto L0;
        }

        c.A0 = a.ReadU32(c.V1 + 4);
        c.V0 = 1;
        a.WriteU32(c.SP + 16, c.V0);
        c.A1 = a.ReadU32(c.S0 + 112);
        c.A2 = a.ReadU32(c.S0 + 108);
        c.A0 = c.A0 + 36;
        c.RA = 0x80040158;
        func_8004A2E0(c, m);
        c.V1 = 0x1F800000;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.A0 = c.V0;
        c.V1 = a.ReadU32(c.V1 + 140);
        c.V0 = 0;
        // Record word 24 takes func_8004A2E0's result whether or not it is zero.
        if (c.A0 == 0)
        {
            a.WriteU32(c.V1 + 24, c.A0);
            goto L3;
        }

        a.WriteU32(c.V1 + 24, c.A0);
        L2:;
        c.V0 = 0;
        L3:;
        c.RA = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
}
