/*
 * Starts loading entry A0 of the table at 0x800F41F8 into the buffer at entry+0x10. It clears the
 * status at GP+0x83C to 0 first and sets it to 1 on failure. When GP+0x850 is 1, the data comes
 * from disc through CdIntToPos, CdControlB and CdRead. Otherwise func_800B9B94 and func_800B2808
 * build a value at 0x800F42FF from entry word 0, and that value is handed to func_800BA4A4,
 * func_800BA3E4 and func_800BA4C4.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A8200(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP = c.SP - 0x28;
            c.V1 = 0xDEAD0000u;
            c.A1 = 0x800F0000u;
            c.A2 = c.A1 + 0x41F0;
            ps.WriteU32(c.SP + 0x20, c.RA);
            ps.WriteU32(c.SP + 0x1C, c.S1);
            ps.WriteU32(c.SP + 0x18, c.S0);
            c.V0 = ps.ReadU32(c.A2 + 0x8);
            c.A0 = c.A0 << 5;
            c.S1 = c.V0 + c.A0;
            c.V0 = ps.ReadU32(c.S1 + 0x10);
            c.V1 = c.V1 | 0xBEEF;
            // Each failure path below sets this status to 1, and the callers retry while it is 1.
            ps.WriteU32(c.GP + 0x83C, 0x0);
            ps.WriteU32(c.V0 + 0x0, c.V1);
            c.S0 = ps.ReadU32(c.GP + 0x850);
            c.V0 = 0x1;
            if (c.S0 == c.V0)
            {
                c.V0 = ps.ReadU32(c.A1 + 0x41F0);
                c.A0 = ps.ReadU32(c.S1 + 0xC);
                c.A1 = c.SP + 0x10;
                // The disc position is the base stored by func_800A7E4C plus entry+0xC, converted
                // into the buffer at SP+0x10 and passed to CdControlB with command 2.
                c.A0 = c.V0 + c.A0;
                c.RA = 0x800A825C;
                CdIntToPos_game(c, m);
                c.A0 = 0x2;
                c.A1 = c.SP + 0x10;
                c.A2 = 0x0;
                c.RA = 0x800A826C;
                CdControlB_game(c, m);
                if (c.V0 == 0)
                {
                    c.A2 = 0x80;
                    ps.WriteU32(c.GP + 0x83C, c.S0);
                }
                else
                {
                    c.A2 = 0x80;
                    c.A0 = ps.ReadU32(c.S1 + 0x18);
                    c.A1 = ps.ReadU32(c.S1 + 0x10);
                    // The sector count rounds entry+0x18 up to 2048-byte units, so 0x1801 bytes
                    // gives 4 sectors.
                    c.A0 = c.A0 + 0x7FF;
                    c.A0 = c.A0 >> 11;
                    c.RA = 0x800A8288;
                    CdRead_game(c, m);
                    if (c.V0 == 0)
                        ps.WriteU32(c.GP + 0x83C, c.S0);
                }
            }
            else
            {
                // Bit 0x8 of entry+4 decides whether 0x800F42FF is first filled from 0x800F4200
                // and then extended with entry word 0, or filled from entry word 0 alone.
                c.V0 = ps.ReadU32(c.S1 + 0x4);
                c.V0 = c.V0 & 0x8;
                if (c.V0 == 0)
                {
                    c.S0 = c.A2 + 0x10F;
                    c.A0 = c.S0;
                    c.A1 = c.A2 + 0x10;
                    c.RA = 0x800A82D0;
                    func_800B9B94(c, m);
                    c.A1 = ps.ReadU32(c.S1 + 0x0);
                    c.A0 = c.S0;
                    c.RA = 0x800A82DC;
                    func_800B2808(c, m);
                    c.A0 = 0x800F0000u;
                }
                else
                {
                    c.S0 = c.A2 + 0x10F;
                    c.A1 = ps.ReadU32(c.S1 + 0x0);
                    c.A0 = c.A2 + 0x10F;
                    c.RA = 0x800A82BC;
                    func_800B9B94(c, m);
                    c.A0 = 0x800F0000u;
                }
                c.A0 = c.A0 + 0x42FFu;
                c.A1 = 0x0;
                c.A2 = c.A1;
                c.RA = 0x800A82F0;
                func_800BA4A4(c, m);
                c.S0 = c.V0;
                c.V0 = 0xFFFFFFFF;
                // A result of -1 from func_800BA4A4 is the only failure on this path. Otherwise
                // that result goes to func_800BA3E4 with the buffer and the byte size at
                // entry+0x18, then to func_800BA4C4, and the status stays 0.
                if (c.S0 == c.V0)
                {
                    c.V0 = 0x1;
                    ps.WriteU32(c.GP + 0x83C, c.V0);
                }
                else
                {
                    c.V0 = 0x1;
                    c.A1 = ps.ReadU32(c.S1 + 0x10);
                    c.A2 = ps.ReadU32(c.S1 + 0x18);
                    c.A0 = c.S0;
                    c.RA = 0x800A831C;
                    func_800BA3E4(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x800A8324;
                    func_800BA4C4(c, m);
                }
            }
            c.RA = ps.ReadU32(c.SP + 0x20);
            c.S1 = ps.ReadU32(c.SP + 0x1C);
            c.S0 = ps.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
        }
    }
}
