/*
 * Advances a counter held in the first halfword of the current object's offset-144 record until it
 * reaches 1024. Below that, it derives halfword 4 of the record from byte 16 of the offset-12
 * record and the counter, passes it with the object plus 16 to func_800A7C4C, and raises the
 * counter by 2 plus one sixty-fourth of a table entry the counter selects. At 1024 or more, it
 * fills a small block at SP+24..34, calls func_80055A70 with it, and calls func_80046D74(3, 1). V0
 * is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117B4(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.A1 = cm.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 48;
            cm.WriteU32((uint)(c.SP + 44), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 40), (uint)c.S0);
            c.S0 = cm.ReadU32((uint)(c.A1 + 144));
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.S0 + 0));
            c.V1 = cm.ReadU16((uint)(c.S0 + 0));
            // Signed compare, so values 32768–65535 read as negative and also take the advance
            // path.
            c.V0 = ((int)c.V0 < 1024 ? 1u : 0u);
            if (c.V0 == 0) {
                c.A0 = c.S0 + 4;
            }
            else {
                c.A0 = c.S0 + 4;
                c.V0 = cm.ReadU32((uint)(c.A1 + 12));
                c.V0 = cm.ReadU8((uint)(c.V0 + 16));
                c.A1 = c.A1 + 16;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 - c.V1;
                // Byte 16 of the offset-12 record times 16, minus the counter, masked to 0–4095;
                // for example, byte 10 and counter 100 give 60.
                c.V0 = c.V0 & 4095;
                cm.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
                c.RA = 2147555336;
                MediEvil_game.func_800A7C4C(c, m);
                c.V1 = 2148401152;
                c.A0 = cm.ReadU16((uint)(c.S0 + 0));
                c.V1 = c.V1 + 4576;
                c.V0 = c.A0 & 4095;
                c.V0 = c.V0 << 2;
                // The counter's low 12 bits times 4 index the halfword table at 2148401152 + 4576.
                c.V0 = c.V0 + c.V1;
                c.V0 = cm.ReadU16((uint)(c.V0 + 0));
                c.A0 = c.A0 + 2;
                c.V0 = c.V0 << 16;
                // Shifting left 16 and then arithmetically right 22 is the signed halfword divided
                // by 64, rounded down; 640 gives 10, and −64 gives −1.
                c.V0 = (uint)((int)c.V0 >> 22);
                // Counter 100 with entry 640 becomes 100 + 2 + 10 = 112, and only 16 bits are
                // stored.
                c.A0 = c.A0 + c.V0;
                cm.WriteU16((uint)(c.S0 + 0), (ushort)c.A0);
                goto block_6;
            }
            c.A0 = c.A1 + 0;
            c.A1 = c.SP + 24;
            c.V1 = 0 + 1;
            c.V0 = 0 + 5;
            // The stack block holds bytes 1, 5, 1, 0 at SP+24..27, word 4294967295 at SP+28 and
            // bytes 48, 32, 16 at SP+32..34, with 1 as the stacked fifth argument at SP+16.
            cm.WriteU8((uint)(c.SP + 25), (byte)c.V0);
            c.V0 = uint.MaxValue;
            cm.WriteU32((uint)(c.SP + 28), (uint)c.V0);
            c.V0 = 0 + 48;
            cm.WriteU8((uint)(c.SP + 32), (byte)c.V0);
            c.V0 = 0 + 32;
            cm.WriteU8((uint)(c.SP + 33), (byte)c.V0);
            c.V0 = 0 + 16;
            cm.WriteU8((uint)(c.SP + 34), (byte)c.V0);
            c.V0 = 0 + 1;
            c.A2 = 0;
            c.A3 = c.A0 + 16;
            cm.WriteU8((uint)(c.SP + 24), (byte)c.V1);
            cm.WriteU8((uint)(c.SP + 26), (byte)c.V1);
            cm.WriteU8((uint)(c.SP + 27), (byte)0);
            cm.WriteU32((uint)(c.SP + 16), (uint)c.V0);
            c.RA = 2147555472;
            // func_80055A70 gets the current object, the block's address, 0, and the object plus
            // 16.
            MediEvil_game.func_80055A70(c, m);
            c.A0 = 0 + 3;
            c.A1 = 0 + 1;
            c.RA = 2147555484;
            MediEvil_game.func_80046D74(c, m);
            block_6: ;
            c.RA = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.V0 = 0;
            c.SP = c.SP + 48;
            return;
        }
    }
}
