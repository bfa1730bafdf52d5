/*
 * Runs an endless state machine driven by the word at S2-4508, and picks handlers through jump
 * tables of guest addresses read from memory. Each pass has three stages. A setup handler chosen
 * by the state runs first. A polling stage then repeats a state handler until it leaves a nonzero
 * result in the word at GP+1488. A response stage chosen by the state, and for some handlers by
 * the result, may rewrite that result before it becomes the next state. Shared data lives in words
 * off GP (+248, +252, +1384, +1488, +1492, +1496) and in the record at S0 (+8, +16, +20, +26).
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059EAC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException when m is any other IMemory implementation.
        PSMemory mPS = (PSMemory)m;
        while(true)
        {
            // Every backward jump in this method lands on a label that calls Interrupts.Poll, so
            // each cycle of every loop passes through a poll. New loop targets need the same call.
            Interrupts.Poll(c, m);
            c.V0 = mPS.ReadU32(c.S2 - 4508u);
            c.V1 = c.V0 - 2;
            // The unsigned test accepts states 2 through 9 as V1 0..7. State 0 or 1 wraps instead:
            // state 1 gives V1 = 0xFFFFFFFF, which fails the test.
            c.V0 = c.V1 < 8 ? 1u : 0;
            if (c.V0 == 0)
            {
                // Both branches clear the word at S5+8 before any handler runs.
                mPS.WriteU32(c.S5 + 8u, 0);
                goto L_8005A0EC;
            }
            mPS.WriteU32(c.S5 + 8u, 0);
            c.V0 = 0x800C_0000;
            // The first table starts at 0x800C5D44 with 4-byte entries. For example, state 5 gives
            // V1 = 3 and reads the entry at 0x800C5D50.
            c.V0 = c.V0 + 0x5D44;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mPS.ReadU32(c.V1);
            // Each case maps a target address to its label. Any other address goes to
            // Dispatcher.Call, and the method then returns.
            switch (c.V0)
            {
                case 0x8005_9EE4: goto L_80059EE4;
                case 0x8005_9F00: goto L_80059F00;
                case 0x8005_A004: goto L_8005A004;
                case 0x8005_A038: goto L_8005A038;
                case 0x8005_A040: goto L_8005A040;
                case 0x8005_A060: goto L_8005A060;
                case 0x8005_A0DC: goto L_8005A0DC;
                case 0x8005_A0EC: goto L_8005A0EC;
                case 0x8005_A12C: goto L_8005A12C;
                case 0x8005_A140: goto L_8005A140;
                case 0x8005_A154: goto L_8005A154;
                case 0x8005_A174: goto L_8005A174;
                case 0x8005_A1EC: goto L_8005A1EC;
                case 0x8005_A1FC: goto L_8005A1FC;
                case 0x8005_A24C: goto L_8005A24C;
                case 0x8005_A290: goto L_8005A290;
                case 0x8005_A2CC: goto L_8005A2CC;
                case 0x8005_A2D8: goto L_8005A2D8;
                case 0x8005_A304: goto L_8005A304;
                case 0x8005_A314: goto L_8005A314;
                case 0x8005_A324: goto L_8005A324;
                case 0x8005_A334: goto L_8005A334;
                case 0x8005_A370: goto L_8005A370;
                case 0x8005_A38C: goto L_8005A38C;
                case 0x8005_A4B8: goto L_8005A4B8;
                case 0x8005_A4C8: goto L_8005A4C8;
                case 0x8005_A4D0: goto L_8005A4D0;
                case 0x8005_A4E0: goto L_8005A4E0;
                case 0x8005_A4F8: goto L_8005A4F8;
                case 0x8005_A514: goto L_8005A514;
                case 0x8005_A53C: goto L_8005A53C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Clears S0+20, calls func_800A8FEC with 0x15, then runs the routine at 0x80011750.
            L_80059EE4:
            mPS.WriteU32(c.S0 + 20u, 0);
            c.A0 = 0x15;
            c.RA = 0x8005_9EF0;
            func_800A8FEC(c, m);
            c.RA = 0x8005_9EF8;
            Dispatcher.Call(c, m, 0x8001_1750);
            goto L_8005A0EC;
            L_80059F00:
            c.V0 = mPS.ReadU32(c.GP + 248u);
            if (c.V0 != 0) goto L_InitSession;
            c.V0 = mPS.ReadU32(c.GP + 252u);
            if (c.V0 != 0)
            {
                c.V0 = mPS.ReadU32(c.GP + 1384u);
                c.V1 = mPS.ReadU32(c.S0 + 20u);
                c.V0 = c.V0 + c.V1;
                // The flag byte for entry i sits at the pointer stored at GP+1384, plus i, plus
                // 52. For example, i = 3 reads pointer+55.
                c.V0 = mPS.ReadU8(c.V0 + 52u);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) goto L_InitSession;
            }
            // The table at S6-30596 holds 4-byte records, each with a signed 16-bit key at +0 and
            // a value at +2. A key of 25 (0x19) ends it, so a table whose first key is 25 goes
            // straight to L_InitSession.
            c.V1 = (uint)(short)mPS.ReadU16(c.S6 - 30596u);
            c.V0 = 0x19;
            mPS.WriteU32(c.GP + 1496u, 0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x800E_0000;
            }
            else
            {
                c.V0 = 0x800E_0000;
                c.A1 = c.V0 - 30596;
                c.A2 = mPS.ReadU32(c.S0 + 20u);
                c.A3 = 0x19;
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mPS.ReadU32(c.GP + 1496u);
                    c.V0 = c.A0 << 2;
                    c.V1 = c.V0 + c.A1;
                    c.V0 = (uint)(short)mPS.ReadU16(c.V1);
                    if (c.V0 == c.A2)
                    {
                        c.V0 = c.A0 + 1;
                        goto L_EntryFound;
                    }
                    c.V0 = c.A0 + 1;
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.A1;
                    c.V1 = (uint)(short)mPS.ReadU16(c.V1);
                    // The index is stored before the next key is tested. After a full miss,
                    // GP+1496 therefore holds the index of the terminating record, and control
                    // falls into L_InitSession.
                    mPS.WriteU32(c.GP + 1496u, c.V0);
                } while (c.V1 != c.A3);
            }
            L_InitSession:
            c.V0 = mPS.ReadU32(c.GP + 252u);
            mPS.WriteU32(c.GP + 248u, 0);
            if (c.V0 == 0)
            {
                c.RA = 0x8005_9FB4;
                func_8005A6B0(c, m);
                mPS.WriteU32(c.GP + 252u, c.S3);
            }
            else
            {
                c.RA = 0x8005_9FC8;
                func_800699B0(c, m);
            }
            c.RA = 0x8005_9FD0;
            func_8005A5DC(c, m);
            c.RA = 0x8005_9FD8;
            func_80069A10(c, m);
            // The response stage works from S0+16, so this copy of S0+20 decides which entry it
            // later updates.
            c.V0 = mPS.ReadU32(c.S0 + 20u);
            mPS.WriteU32(c.S0 + 16u, c.V0);
            c.RA = 0x8005_9FE4;
            func_8002353C(c, m);
            c.RA = 0x8005_9FEC;
            func_8009BF28(c, m);
            c.A0 = 1;
            c.A1 = 0;
            c.A2 = 8;
            c.RA = 0x8005_9FFC;
            func_8004E7B0(c, m);
            goto L_8005A0EC;
            L_8005A004:
            c.A0 = 0x18;
            c.RA = 0x8005_A00C;
            func_800A8FEC(c, m);
            c.A1 = mPS.ReadU32(c.GP + 1492u);
            c.A0 = 0;
            c.RA = 0x8005_A018;
            Dispatcher.Call(c, m, 0x8001_17F4);
            goto L_8005A0EC;
            L_EntryFound:
            c.V1 = (uint)(short)mPS.ReadU16(c.V1 + 2u);
            c.V0 = 5;
            mPS.WriteU32(c.S2 - 4508u, c.V0);
            mPS.WriteU32(c.GP + 248u, c.V1);
            L_StoreMode:
            Interrupts.Poll(c, m);
            mPS.WriteU32(c.S5 + 4u, c.V1);
            goto L_8005A040;
            L_8005A038:
            c.V0 = 3;
            mPS.WriteU32(c.S5 + 4u, c.V0);
            L_8005A040:
            c.RA = 0x8005_A048;
            func_8009BBFC(c, m);
            c.A0 = 0xB;
            c.RA = 0x8005_A050;
            func_8009B84C(c, m);
            c.A0 = 0x6E;
            c.RA = 0x8005_A058;
            func_8006DBD8(c, m);
            goto L_8005A0EC;
            L_8005A060:
            c.V0 = mPS.ReadU32(c.GP + 248u);
            if (c.V0 != 0) goto L_8005A0DC;
            c.A0 = mPS.ReadU32(c.GP + 1384u);
            mPS.WriteU32(c.GP + 1496u, 0);
            mPS.WriteU32(c.GP + 1488u, 0);
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = mPS.ReadU32(c.GP + 1496u);
                c.V0 = c.A0 + c.V1;
                c.V0 = mPS.ReadU8(c.V0 + 52u);
                c.V0 = c.V0 & 2;
                if (c.V0 != 0)
                {
                    c.V0 = mPS.ReadU32(c.GP + 1488u);
                    c.V0 = c.V0 + 1;
                    mPS.WriteU32(c.GP + 1488u, c.V0);
                }
                c.V0 = c.V1 + 1;
                mPS.WriteU32(c.GP + 1496u, c.V0);
                c.V0 = (int)c.V0 < 25 ? 1u : 0;
            } while (c.V0 != 0);
            c.V0 = mPS.ReadU32(c.GP + 1488u);
            c.V0 = c.V0 < 20 ? 1u : 0;
            if (c.V0 != 0)
            {
                c.V1 = 0x11;
                goto L_StoreMode;
            }
            c.V1 = 0x12;
            goto L_StoreMode;
            L_8005A0DC:
            c.A0 = 0x19;
            c.RA = 0x8005_A0E4;
            func_800A8FEC(c, m);
            c.RA = 0x8005_A0EC;
            Dispatcher.Call(c, m, 0x8001_0DD8);
            L_8005A0EC:
            mPS.WriteU32(c.GP + 1488u, 0);
            c.V0 = 0x800C_0000;
            c.S4 = c.V0 + 23908;
            c.V0 = 0x800F_0000;
            c.S1 = c.V0 - 4532;
            L_Dispatch:
            Interrupts.Poll(c, m);
            c.V0 = mPS.ReadU32(c.S2 - 4508u);
            c.V1 = c.V0 - 2;
            c.V0 = c.V1 < 8 ? 1u : 0;
            // For a state outside 2..9 the result stays 0, so control cycles between L_Dispatch
            // and L_8005A24C. It leaves only if something run by Interrupts.Poll changes the state
            // or GP+1488.
            if (c.V0 == 0)
            {
                c.V0 = c.V1 << 2;
                goto L_8005A24C;
            }
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.S4;
            c.V0 = mPS.ReadU32(c.V0);
            switch (c.V0)
            {
                case 0x8005_A12C: goto L_8005A12C;
                case 0x8005_A140: goto L_8005A140;
                case 0x8005_A154: goto L_8005A154;
                case 0x8005_A174: goto L_8005A174;
                case 0x8005_A1EC: goto L_8005A1EC;
                case 0x8005_A1FC: goto L_8005A1FC;
                case 0x8005_A24C: goto L_8005A24C;
                case 0x8005_A290: goto L_8005A290;
                case 0x8005_A2CC: goto L_8005A2CC;
                case 0x8005_A2D8: goto L_8005A2D8;
                case 0x8005_A304: goto L_8005A304;
                case 0x8005_A314: goto L_8005A314;
                case 0x8005_A324: goto L_8005A324;
                case 0x8005_A334: goto L_8005A334;
                case 0x8005_A370: goto L_8005A370;
                case 0x8005_A38C: goto L_8005A38C;
                case 0x8005_A4B8: goto L_8005A4B8;
                case 0x8005_A4C8: goto L_8005A4C8;
                case 0x8005_A4D0: goto L_8005A4D0;
                case 0x8005_A4E0: goto L_8005A4E0;
                case 0x8005_A4F8: goto L_8005A4F8;
                case 0x8005_A514: goto L_8005A514;
                case 0x8005_A53C: goto L_8005A53C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            L_8005A12C:
            c.RA = 0x8005_A134;
            Dispatcher.Call(c, m, 0x8001_203C);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A24C;
            L_8005A140:
            c.RA = 0x8005_A148;
            func_8002364C(c, m);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A24C;
            L_8005A154:
            c.V0 = mPS.ReadU32(c.S1 + 20u);
            c.V0 = c.V0 + 1;
            mPS.WriteU32(c.S1 + 20u, c.V0);
            c.RA = 0x8005_A168;
            Dispatcher.Call(c, m, 0x8001_01D8);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A24C;
            L_8005A174:
            c.A0 = 0x1F80_0000;
            L_ScratchLoop:
            Interrupts.Poll(c, m);
            // L_8005A1EC enters with A0 already 0x1F800000, and the OR gives 0x1F8003EC on both
            // paths.
            c.A0 = c.A0 | 1004;
            c.RA = 0x8005_A180;
            func_800A3D8C(c, m);
            c.A0 = mPS.ReadU32(c.S5 + 4u);
            c.At = 0x1F80_0000;
            mPS.WriteU32(c.At, c.V0);
            c.RA = 0x8005_A194;
            Dispatcher.Call(c, m, 0x800795E0u);
            c.A0 = 0x1F80_0000;
            c.A0 = mPS.ReadU32(c.A0);
            c.RA = 0x8005_A1A4;
            func_800A3D8C(c, m);
            // The result is chosen by the current state: 6 gives 2, 5 gives 3, and 8 stores 8. Any
            // other state leaves the result at 0 and polls again.
            c.V1 = mPS.ReadU32(c.S2 - 4508u);
            c.V0 = 6;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1 < 7 ? 1u : 0;
                goto L_SetResultTwo;
            }
            c.V0 = c.V1 < 7 ? 1u : 0;
            if (c.V0 != 0)
            {
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.V0 = 3;
                    goto L_StoreV0;
                }
                c.V0 = 3;
                goto L_8005A24C;
            }
            c.V0 = 8;
            if (c.V1 != c.V0) goto L_8005A24C;
            goto L_StoreV1;
            L_StoreV0:
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A24C;
            L_8005A1EC:
            c.V0 = mPS.ReadU32(c.GP + 248u);
            if (c.V0 == 0)
            {
                c.A0 = 0x1F80_0000;
                goto L_ScratchLoop;
            }
            c.A0 = 0x1F80_0000;
            L_8005A1FC:
            c.RA = 0x8005_A204;
            Dispatcher.Call(c, m, 0x8001_1298);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            if (c.V0 != c.S3)
            {
                c.V0 = 8;
                goto L_8005A24C;
            }
            c.V0 = 8;
            c.V1 = mPS.ReadU32(c.S2 - 4508u);
            if (c.V1 != c.V0) goto L_CheckFlags;
            L_SetResultTwo:
            c.V0 = 2;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A24C;
            L_CheckFlags:
            c.V0 = mPS.ReadU32(c.S0 + 8u);
            c.V0 = c.V0 & 4096;
            if (c.V0 == 0)
            {
                c.V1 = 6;
            }
            else
            {
                c.V1 = 2;
            }
            L_StoreV1:
            mPS.WriteU32(c.GP + 1488u, c.V1);
            L_8005A24C:
            c.V0 = mPS.ReadU32(c.GP + 1488u);
            if (c.V0 == 0) goto L_Dispatch;
            c.V0 = mPS.ReadU32(c.S2 - 4508u);
            c.V1 = c.V0 - 2;
            c.V0 = c.V1 < 8 ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C_0000;
                goto L_8005A53C;
            }
            c.V0 = 0x800C_0000;
            c.V0 = c.V0 + 23940;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mPS.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8005_A290: goto L_8005A290;
                case 0x8005_A2CC: goto L_8005A2CC;
                case 0x8005_A2D8: goto L_8005A2D8;
                case 0x8005_A304: goto L_8005A304;
                case 0x8005_A314: goto L_8005A314;
                case 0x8005_A324: goto L_8005A324;
                case 0x8005_A334: goto L_8005A334;
                case 0x8005_A370: goto L_8005A370;
                case 0x8005_A38C: goto L_8005A38C;
                case 0x8005_A4B8: goto L_8005A4B8;
                case 0x8005_A4C8: goto L_8005A4C8;
                case 0x8005_A4D0: goto L_8005A4D0;
                case 0x8005_A4E0: goto L_8005A4E0;
                case 0x8005_A4F8: goto L_8005A4F8;
                case 0x8005_A514: goto L_8005A514;
                case 0x8005_A53C: goto L_8005A53C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            L_8005A290:
            c.RA = 0x8005_A298;
            Dispatcher.Call(c, m, 0x8001_1DB8);
            c.V0 = mPS.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 1;
            c.V0 = c.V1 < 12 ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C_0000;
                goto L_8005A53C;
            }
            c.V0 = 0x800C_0000;
            c.V0 = c.V0 + 23972;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mPS.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8005_A2CC: goto L_8005A2CC;
                case 0x8005_A2D8: goto L_8005A2D8;
                case 0x8005_A304: goto L_8005A304;
                case 0x8005_A314: goto L_8005A314;
                case 0x8005_A324: goto L_8005A324;
                case 0x8005_A370: goto L_8005A370;
                case 0x8005_A38C: goto L_8005A38C;
                case 0x8005_A4B8: goto L_8005A4B8;
                case 0x8005_A4D0: goto L_8005A4D0;
                case 0x8005_A53C: goto L_8005A53C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            L_8005A2CC:
            c.V0 = 6;
            mPS.WriteU32(c.S0 + 20u, c.V0);
            goto L_8005A4D0;
            L_8005A2D8:
            c.V0 = mPS.ReadU32(c.S0 + 8u);
            c.V0 = c.V0 | 1024;
            mPS.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 0x8005_A2EC;
            func_8005A6B0(c, m);
            c.V0 = 4;
            mPS.WriteU32(c.GP + 252u, c.S3);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            mPS.WriteU32(c.GP + 1492u, 0);
            goto L_8005A53C;
            L_8005A304:
            c.V0 = 9;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A314:
            c.V0 = 6;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A324:
            c.V0 = 2;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A334:
            c.RA = 0x8005_A33C;
            func_80023A30(c, m);
            c.V0 = mPS.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 3;
            c.V0 = c.V1 < 6 ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C_0000;
                goto L_8005A53C;
            }
            c.V0 = 0x800C_0000;
            c.V0 = c.V0 + 24020;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mPS.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8005_A370: goto L_8005A370;
                case 0x8005_A38C: goto L_8005A38C;
                case 0x8005_A4B8: goto L_8005A4B8;
                case 0x8005_A4D0: goto L_8005A4D0;
                case 0x8005_A53C: goto L_8005A53C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            L_8005A370:
            c.RA = 0x8005_A378;
            func_80069B8C(c, m);
            c.V0 = 2;
            mPS.WriteU32(c.GP + 252u, 0);
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A38C:
            c.V1 = mPS.ReadU32(c.GP + 1384u);
            c.V0 = mPS.ReadU32(c.S0 + 16u);
            mPS.WriteU32(c.GP + 1492u, 0);
            c.V1 = c.V1 + c.V0;
            c.V0 = mPS.ReadU8(c.V1 + 52u);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0)
            {
                mPS.WriteU32(c.GP + 1492u, c.S3);
                c.A0 = mPS.ReadU8(c.V1 + 52u);
                c.V0 = c.A0 & 8;
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 | 1;
                }
                else
                {
                    c.V0 = c.A0 | 1;
                    mPS.WriteU8(c.V1 + 52u, (byte)c.V0);
                }
                c.V1 = mPS.ReadU32(c.GP + 1384u);
                c.V0 = mPS.ReadU32(c.S0 + 16u);
                c.V1 = c.V1 + c.V0;
                c.V0 = mPS.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 247;
                mPS.WriteU8(c.V1 + 52u, (byte)c.V0);
            }
            c.V1 = mPS.ReadU32(c.S0 + 16u);
            c.V0 = 0x17;
            // Entry 23 ends the handler with result 8.
            if (c.V1 == c.V0)
            {
                c.A0 = 0x800E_0000;
                c.V0 = 8;
                mPS.WriteU32(c.GP + 1488u, c.V0);
                goto L_8005A53C;
            }
            c.A0 = 0x800E_0000;
            // Every other entry sets result 3 and calls func_80069B34 with A0 = 0x800E0000 -
            // 15008.
            c.V0 = 3;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            c.A0 = c.A0 - 15008;
            c.RA = 0x8005_A41C;
            func_80069B34(c, m);
            c.V0 = 0x800F_0000;
            c.V0 = mPS.ReadU32(c.V0 - 5756);
            // When the word at 0x800F0000-5756 equals S3 and the word at pointer+1332 differs from
            // S0+16, this branch acts. It sets S0+20 to 18 and saves the low 16 bits of S0+16 at
            // S0+26, leaving result 3.
            if (c.V0 == c.S3)
            {
                c.V0 = mPS.ReadU32(c.GP + 1384u);
                c.V1 = mPS.ReadU32(c.V0 + 1332u);
                c.V0 = mPS.ReadU32(c.S0 + 16u);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x12;
                    c.V1 = mPS.ReadU16(c.S0 + 16u);
                    mPS.WriteU32(c.S0 + 20u, c.V0);
                    mPS.WriteU16(c.S0 + 26u, (ushort)c.V1);
                    goto L_8005A53C;
                }
                c.V0 = 0x12;
            }
            c.V1 = mPS.ReadU32(c.S0 + 16u);
            c.V0 = 0x12;
            // When S0+16 is 18, it is restored from S0+26, bit 4 of that entry's flag byte is
            // cleared (mask 239), and GP+1492 is set to S3. For example, a saved 7 gives S0+16 = 7
            // and updates the byte at pointer+59.
            if (c.V1 == c.V0)
            {
                c.V0 = mPS.ReadU16(c.S0 + 26u);
                c.V1 = mPS.ReadU32(c.GP + 1384u);
                c.V1 = c.V1 + c.V0;
                mPS.WriteU32(c.S0 + 16u, c.V0);
                c.V0 = mPS.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 239;
                mPS.WriteU8(c.V1 + 52u, (byte)c.V0);
                mPS.WriteU32(c.GP + 1492u, c.S3);
            }
            // func_8005A898 takes S0+16, and its return value replaces S0+20. A zero return
            // changes the result from 3 to 4.
            c.A0 = mPS.ReadU32(c.S0 + 16u);
            c.RA = 0x8005_A4A0;
            func_8005A898(c, m);
            if (c.V0 != 0)
            {
                mPS.WriteU32(c.S0 + 20u, c.V0);
                goto L_8005A53C;
            }
            mPS.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = 4;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A4B8:
            c.V0 = 5;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A4C8:
            c.RA = 0x8005_A4D0;
            Dispatcher.Call(c, m, 0x8001_28D0);
            L_8005A4D0:
            c.V0 = 3;
            mPS.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A4E0:
            Interrupts.Poll(c, m);
            c.RA = 0x8005_A4E8;
            func_8009BBFC(c, m);
            c.A0 = 3;
            c.RA = 0x8005_A4F0;
            func_8009B84C(c, m);
            goto L_8005A53C;
            L_8005A4F8:
            c.V0 = mPS.ReadU32(c.GP + 248u);
            if (c.V0 == 0)
            {
                mPS.WriteU32(c.GP + 248u, c.S3);
                goto L_8005A4E0;
            }
            L_8005A514:
            c.RA = 0x8005_A51C;
            Dispatcher.Call(c, m, 0x8001_1590);
            c.V0 = mPS.ReadU32(c.GP + 252u);
            if (c.V0 == c.S3)
            {
                c.RA = 0x8005_A534;
                func_80069B8C(c, m);
                mPS.WriteU32(c.GP + 252u, 0);
                mPS.WriteU32(c.GP + 248u, 0);
            }
            L_8005A53C:
            c.V0 = mPS.ReadU32(c.GP + 1488u);
            mPS.WriteU32(c.S2 - 4508u, c.V0);
        }
    }
}
