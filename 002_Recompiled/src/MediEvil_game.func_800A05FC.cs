using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Loads geometry coprocessor state from the record in a0 and mirrors parts of it into the
        /// scratchpad at 0x1F800000. Screen offset registers 24 and 25 take the u16 values at +44
        /// and +46 moved into the high half as 16.16 values, so 160 becomes 0x00A00000. Projection
        /// distance register 26 takes the u16 at +192.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A05FC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // SP -= 0x18
            c.SP = c.SP - 24;
            // Write m[sp+16] from s0
            a.WriteU32(c.SP + 16, c.S0);
            // s0 = a0
            c.S0 = c.A0;

            // Write m[sp+20] from ra
            a.WriteU32(c.SP + 20, c.RA);
            // Read t1 from m[s0+44]
            c.T1 = a.ReadU16(c.S0 + 44);
            // Read t2 from m[s0+46]
            c.T2 = a.ReadU16(c.S0 + 46);
            // t4 = t1 << 16
            c.T4 = c.T1 << 16;
            // t5 = t2 << 16
            c.T5 = c.T2 << 16;
            // Write GTE control 24 from t4
            ZalriVel.Runtime.Gte.WriteControl(24, c.T4);
            // Write GTE control 25 from t5
            ZalriVel.Runtime.Gte.WriteControl(25, c.T5);
            // Read t3 from m[s0+192]
            c.T3 = a.ReadU16(c.S0 + 192);
            // Write GTE control 26 from t3
            ZalriVel.Runtime.Gte.WriteControl(26, c.T3);
            // Read t1 from m[s0+288]
            c.T1 = a.ReadU8(c.S0 + 288);
            // Read t2 from m[s0+289]
            c.T2 = a.ReadU8(c.S0 + 289);
            // Read t3 from m[s0+290]
            c.T3 = a.ReadU8(c.S0 + 290);
            // t4 = t1 << 4
            c.T4 = c.T1 << 4;
            // t5 = t2 << 4
            c.T5 = c.T2 << 4;
            // t6 = t3 << 4
            c.T6 = c.T3 << 4;
            // Write GTE control 21 from t4
            ZalriVel.Runtime.Gte.WriteControl(21, c.T4);
            // Write GTE control 22 from t5
            ZalriVel.Runtime.Gte.WriteControl(22, c.T5);
            // Write GTE control 23 from t6
            ZalriVel.Runtime.Gte.WriteControl(23, c.T6);
            // Read a0 from m[s0+292]
            c.A0 = a.ReadU32(c.S0 + 292);
            // Read a1 from m[s0+296]
            c.A1 = a.ReadU32(c.S0 + 296);
            // Read a2 from m[s0+192]
            c.A2 = a.ReadU16(c.S0 + 192);
            // Call func_800B58B8 @ 0x800B58B8
            c.RA = 0x800A0668;
            // Far color registers 21-23 were loaded above from the bytes at +288 to +290 times 16,
            // so 255 becomes 4080. This call gets the words at +292 and +296 plus the same +192
            // value that went into register 26.
            func_800B58B8(c, m);
            // v0 = s0 + 332
            c.V0 = c.S0 + 332;
            // Read t4 from m[v0+0]
            c.T4 = a.ReadU32(c.V0 + 0);
            // Read t5 from m[v0+4]
            c.T5 = a.ReadU32(c.V0 + 4);
            // Write GTE control 16 from t4
            ZalriVel.Runtime.Gte.WriteControl(16, c.T4);
            // Write GTE control 17 from t5
            ZalriVel.Runtime.Gte.WriteControl(17, c.T5);
            // Read t4 from m[v0+8]
            c.T4 = a.ReadU32(c.V0 + 8);
            // Read t5 from m[v0+12]
            c.T5 = a.ReadU32(c.V0 + 12);
            // Read t6 from m[v0+16]
            c.T6 = a.ReadU32(c.V0 + 16);
            // Write GTE control 18 from t4
            ZalriVel.Runtime.Gte.WriteControl(18, c.T4);
            // Write GTE control 19 from t5
            ZalriVel.Runtime.Gte.WriteControl(19, c.T5);
            // Write GTE control 20 from t6
            ZalriVel.Runtime.Gte.WriteControl(20, c.T6);
            // Read t1 from m[s0+364]
            c.T1 = a.ReadU8(c.S0 + 364);
            // Read t2 from m[s0+365]
            c.T2 = a.ReadU8(c.S0 + 365);
            // Read t3 from m[s0+366]
            c.T3 = a.ReadU8(c.S0 + 366);
            // t4 = t1 << 4
            c.T4 = c.T1 << 4;
            // t5 = t2 << 4
            c.T5 = c.T2 << 4;
            // t6 = t3 << 4
            c.T6 = c.T3 << 4;
            // Write GTE control 13 from t4
            ZalriVel.Runtime.Gte.WriteControl(13, c.T4);
            // Write GTE control 14 from t5
            ZalriVel.Runtime.Gte.WriteControl(14, c.T5);
            // Write GTE control 15 from t6
            ZalriVel.Runtime.Gte.WriteControl(15, c.T6);
            // Read v0 from m[s0+108]
            c.V0 = a.ReadU16(c.S0 + 108);
            // Read v1 from m[s0+104]
            c.V1 = a.ReadU16(c.S0 + 104);
            // Read a0 from m[s0+292]
            c.A0 = a.ReadU32(c.S0 + 292);
            // Read a1 from m[s0+296]
            c.A1 = a.ReadU32(c.S0 + 296);
            // Read a2 from m[s0+120]
            c.A2 = a.ReadU32(c.S0 + 120);
            // Read a3 from m[s0+16]
            c.A3 = a.ReadU16(c.S0 + 16);
            // Read t0 from m[s0+18]
            c.T0 = a.ReadU16(c.S0 + 18);
            // Read ra from m[sp+20]
            c.RA = a.ReadU32(c.SP + 20);
            // Write m[at+136] from s0
            c.At = 528482304;
            // Before this point, the five words at +332 went unchanged into light color registers
            // 16-20, and the bytes at +364 to +366, times 16, went into background color registers
            // 13-15. The record pointer must be stored at scratchpad +136 before s0 is restored
            // from the stack; otherwise the caller's s0 would be stored.
            a.WriteU32(c.At + 136, c.S0);
            // Read s0 from m[sp+16]
            c.S0 = a.ReadU32(c.SP + 16);
            // Write m[at+140] from v0
            c.At = 528482304;
            // Scratchpad offsets differ from the record offsets: +108 goes to +140, +104 to +142,
            // and +120 to +156.
            a.WriteU16(c.At + 140, (ushort)c.V0);
            // Write m[at+142] from v1
            c.At = 528482304;
            a.WriteU16(c.At + 142, (ushort)c.V1);
            // Write m[at+144] from a0
            c.At = 528482304;
            a.WriteU32(c.At + 144, c.A0);
            // Write m[at+148] from a1
            c.At = 528482304;
            a.WriteU32(c.At + 148, c.A1);
            // Write m[at+156] from a2
            c.At = 528482304;
            a.WriteU32(c.At + 156, c.A2);
            // Write m[at+152] from a3
            c.At = 528482304;
            a.WriteU16(c.At + 152, (ushort)c.A3);
            // Write m[at+154] from t0
            c.At = 528482304;
            a.WriteU16(c.At + 154, (ushort)c.T0);
            // SP += 24
            c.SP = c.SP + 24;
            return;
        }
    }
}
