using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Dispatches one record to its handler. A2 points just past the record's 32-bit header.
        /// The header's low halfword is the handler index, and its high halfword is written to
        /// 0x800F1138 (0x800F10F4 + 0x44). Indices 0 to 7 select a code address from the table at
        /// 0x800C66CC. Any higher index dispatches nothing and only the frame is pushed and popped.
        /// A0, A1 and A2 reach the handler as they came in. A3 is replaced by the word at
        /// 0x1F800010, and the caller's A3 travels on the stack instead. Example: header 0x00050003
        /// gives index 3, reads the table entry at 0x800C66D8, and writes 5 to 0x800F1138.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073224(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory;
            // every routine here makes the same cast.
            PSMemory ps = (PSMemory)m;
            // SP -= 32;
            c.SP = c.SP - 32;
            // *(u32*)(mem + c.SP + 24) = (u32)(c.RA);
            ps.WriteU32(c.SP + 24, c.RA);
            // c.V0 = *(u32*)(mem + c.A2 - 4);
            c.V0 = ps.ReadU32(c.A2 - 4);
            // c.V1 = c.V0 & 0xFFFF;
            c.V1 = (uint)(((long)(int)(c.V0 & 65535)));
            // c.T0 = c.V0 >> 16;
            c.T0 = c.V0 >> 16;
            // c.V0 = c.V1 < 8;
            c.V0 = (uint)((((uint)c.V1) < ((uint)(int)(8))) ? 1 : 0);
            // The comparison is unsigned, so only 0 through 7 reach the eight-entry table. A3 is
            // copied to T1 on both paths because A3 is overwritten before each handler call and
            // the handler gets the old value from SP+20. The casts through int and long leave the
            // 32-bit pattern unchanged, so the table base is 0x800C0000 + 0x66CC; the 16-bit
            // addend is sign-extended but positive.
            if (c.V0 == 0) {
                // c.T1 = c.A3;
                c.T1 = c.A3;
            } else {
                // c.T1 = c.A3;
                c.T1 = c.A3;
                // c.V0 = 0x800C0000;
                c.V0 = unchecked((uint)(((long)(int)(2148270080u))));
                // c.V0 = c.V0 + 0x66CC;
                c.V0 = c.V0 + unchecked((uint)((int)((long)(short)26316)));
                // c.V1 = (s32)(c.V1 << 2);
                c.V1 = (uint)((int)(c.V1 << 2));
                // c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 + c.V0;
                // c.V0 = *(u32*)(mem + c.V1 + 0);
                c.V0 = ps.ReadU32(c.V1);
                // switch (c.V0) {...};
                uint switchVar0 = c.V0;
                // Cases match the code address read from the table, not the index. Each case body
                // also exists as the standalone routine named after the same address. Under the
                // o32 convention SP+16 and SP+20 are the fifth and sixth argument slots, so every
                // handler receives 0x800F10F4 and the caller's A3 there.
                switch (switchVar0) {
                    // case 0x80073268:
                    case 2147955304u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x80073288;
                        c.RA = 2147955336;
                        // func_800B0900(mem, c);
                        func_800B0900(c, m);
                        // After the handler returns, control falls into the shared epilogue, which
                        // reloads RA from SP+24. The handler must return with SP as it found it,
                        // or the wrong word is restored and the frame is not popped correctly.
                        break;
                    // case 0x80073290:
                    case 2147955344u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x800732B0;
                        c.RA = 2147955376;
                        // func_800B0AC0(mem, c);
                        func_800B0AC0(c, m);
                        break;
                    // case 0x800732B8:
                    case 2147955384u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x800732D8;
                        c.RA = 2147955416;
                        // func_800B0068(mem, c);
                        func_800B0068(c, m);
                        break;
                    // case 0x800732E0:
                    case 2147955424u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x80073300;
                        c.RA = 2147955456;
                        // func_800B0240(mem, c);
                        func_800B0240(c, m);
                        break;
                    // case 0x80073308:
                    case 2147955464u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x80073328;
                        c.RA = 2147955496;
                        // func_800B0CB8(mem, c);
                        func_800B0CB8(c, m);
                        break;
                    // case 0x80073330:
                    case 2147955504u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x80073350;
                        c.RA = 2147955536;
                        // func_800B0EA4(mem, c);
                        func_800B0EA4(c, m);
                        break;
                    // case 0x80073358:
                    case 2147955544u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x80073378;
                        c.RA = 2147955576;
                        // func_800B0458(mem, c);
                        func_800B0458(c, m);
                        break;
                    // case 0x80073380:
                    case 2147955584u:
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        // c.A3 = 0x1F800000;
                        c.A3 = unchecked((uint)(((long)(int)(528482304u))));
                        // c.A3 = *(u32*)(mem + c.A3 + 0x10);
                        c.A3 = ps.ReadU32(c.A3 + 16);
                        // c.V0 = c.V0 + 0x10F4;
                        c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
                        // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
                        ps.WriteU32(c.V0 + 68, c.T0);
                        // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
                        ps.WriteU32(c.SP + 16, c.V0);
                        // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
                        ps.WriteU32(c.SP + 20, c.T1);
                        // c.RA = 0x800733A0;
                        c.RA = 2147955616;
                        // func_800B065C(mem, c);
                        func_800B065C(c, m);
                        break;
                    // A table entry that matches none of the eight case addresses is run through
                    // the runtime dispatcher by that address.
                    default:
                        // Default jr dispatch
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        // This return skips the epilogue. The 32-byte frame and the RA saved at
                        // SP+24 are left for the dispatched code to unwind, which the case-body
                        // routines below do.
                        return;
                }
            }
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Entry for the case at 0x80073268 when it is reached by address instead of through the
        /// switch. It assumes func_80073224's 32-byte frame is already in place with RA at SP+24.
        /// T0 must still hold the header's high halfword and T1 the caller's A3. It ends with that
        /// routine's epilogue, so calling it without that frame pops 32 bytes belonging to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073268(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x80073288;
            c.RA = 2147955336;
            // func_800B0900(mem, c);
            func_800B0900(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0AC0; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073290(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x800732B0;
            c.RA = 2147955376;
            // func_800B0AC0(mem, c);
            func_800B0AC0(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0068; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800732B8(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x800732D8;
            c.RA = 2147955416;
            // func_800B0068(mem, c);
            func_800B0068(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0240; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800732E0(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x80073300;
            c.RA = 2147955456;
            // func_800B0240(mem, c);
            func_800B0240(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0CB8; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073308(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x80073328;
            c.RA = 2147955496;
            // func_800B0CB8(mem, c);
            func_800B0CB8(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0EA4; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073330(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x80073350;
            c.RA = 2147955536;
            // func_800B0EA4(mem, c);
            func_800B0EA4(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B0458; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073358(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x80073378;
            c.RA = 2147955576;
            // func_800B0458(mem, c);
            func_800B0458(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Same as func_80073268 but calls func_800B065C; it needs the same frame and register
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073380(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A3 = 0x1F800000;
            c.A3 = unchecked((uint)(((long)(int)(528482304u))));
            // c.A3 = *(u32*)(mem + c.A3 + 0x10);
            c.A3 = ps.ReadU32(c.A3 + 16);
            // c.V0 = c.V0 + 0x10F4;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4340)));
            // *(u32*)(mem + c.V0 + 0x44) = (u32)(c.T0);
            ps.WriteU32(c.V0 + 68, c.T0);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // *(u32*)(mem + c.SP + 20) = (u32)(c.T1);
            ps.WriteU32(c.SP + 20, c.T1);
            // c.RA = 0x800733A0;
            c.RA = 2147955616;
            // func_800B065C(mem, c);
            func_800B065C(c, m);
            // c.RA = *(u32*)(mem + c.SP + 24);
            c.RA = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 32;
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Walks the records of the object in A0. The object holds a halfword total at +8, a
        /// descriptor pointer at +12 and a record pointer at +16. If the descriptor's word at +8 is
        /// nonzero, func_8009A4C8 is consulted first and a zero result skips every record. Each
        /// record is a 4-byte header, a type halfword then a count halfword, followed by count ×
        /// table[type] words. The table is the u16 array at 0x800E0B34. Every record goes to
        /// func_80073224 with the descriptor's words at +0 and +4 in A0 and A1, A2 just past the
        /// header, and A3 = 1. S0 through S6 and RA are restored on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800733B0(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.SP = c.SP - 56;
            c.SP = c.SP - 56;
            // *(u32*)(mem + c.SP + 24) = (u32)(c.S0);
            ps.WriteU32(c.SP + 24, c.S0);
            // c.S0 = c.A0;
            c.S0 = c.A0;
            // *(u32*)(mem + c.SP + 52) = (u32)(c.RA);
            ps.WriteU32(c.SP + 52, c.RA);
            // *(u32*)(mem + c.SP + 48) = (u32)(c.S6);
            ps.WriteU32(c.SP + 48, c.S6);
            // *(u32*)(mem + c.SP + 44) = (u32)(c.S5);
            ps.WriteU32(c.SP + 44, c.S5);
            // *(u32*)(mem + c.SP + 40) = (u32)(c.S4);
            ps.WriteU32(c.SP + 40, c.S4);
            // *(u32*)(mem + c.SP + 36) = (u32)(c.S3);
            ps.WriteU32(c.SP + 36, c.S3);
            // *(u32*)(mem + c.SP + 32) = (u32)(c.S2);
            ps.WriteU32(c.SP + 32, c.S2);
            // *(u32*)(mem + c.SP + 28) = (u32)(c.S1);
            ps.WriteU32(c.SP + 28, c.S1);
            // c.V0 = *(u32*)(mem + c.S0 + 12);
            c.V0 = ps.ReadU32(c.S0 + 12);
            // c.S4 = *(u32*)(mem + c.V0 + 8);
            c.S4 = ps.ReadU32(c.V0 + 8);
            // Becomes true only when S4 is nonzero and func_8009A4C8 returns 0; a zero S4 never
            // consults func_8009A4C8.
            bool skipEntries = false;
            // A0 = S4 happens on both branches. The buffer passed in A1 at SP+16 lies inside this
            // 56-byte frame.
            if (c.S4 == 0) {
                // c.A0 = c.S4;
                c.A0 = c.S4;
            } else {
                // c.A0 = c.S4;
                c.A0 = c.S4;
                // c.A1 = c.SP + 16;
                c.A1 = (uint)((int)(c.SP + 16));
                // c.RA = 0x800733F8;
                c.RA = 2147955704;
                // func_8009A4C8(mem, c);
                func_8009A4C8(c, m);
                if (c.V0 == 0) {
                    skipEntries = true;
                }
            }
            // The skip path goes straight to the epilogue without reading any record field.
            if (!skipEntries) {
                // c.S3 = *(u16*)(mem + c.S0 + 8);
                c.S3 = ps.ReadU16(c.S0 + 8);
                // c.V0 = *(u32*)(mem + c.S0 + 12);
                c.V0 = ps.ReadU32(c.S0 + 12);
                // c.S2 = *(u32*)(mem + c.S0 + 16);
                c.S2 = ps.ReadU32(c.S0 + 16);
                // c.S4 = *(u32*)(mem + c.V0 + 0);
                c.S4 = ps.ReadU32(c.V0);
                // c.S5 = *(u32*)(mem + c.V0 + 4);
                c.S5 = ps.ReadU32(c.V0 + 4);
                // A zero total means no record is visited. The loop below tests its counter only
                // after handling a record, so this guard is what keeps an empty list from being
                // walked.
                if (c.S3 != 0) {
                    // c.V0 = 0x800E0000;
                    c.V0 = unchecked((uint)(((long)(int)(2148401152u))));
                    // c.S6 = c.V0 + 0xB34;
                    c.S6 = c.V0 + unchecked((uint)((int)((long)(short)2868)));
                    // The running total drops by each record's count, and the loop ends only when
                    // it reaches exactly zero. The counts of the records must therefore add up to
                    // the halfword at obj+8. Example: total 5 with counts 2 then 3 visits two
                    // records. Type and count are sign-extended, so a count of 0xFFFF acts as -1.
                    // S0 and S1 are read before the call and used after it, which holds because
                    // func_80073224 leaves the S registers untouched.
                    while (true) {
                        // Polled once per record, before any of that record's fields are read.
                        Interrupts.Poll(c, m);
                        // c.S1 = *(u16*)(mem + c.S2 + 2);
                        c.S1 = ps.ReadU16(c.S2 + 2);
                        // c.S0 = *(u16*)(mem + c.S2 + 0);
                        c.S0 = ps.ReadU16(c.S2);
                        // c.S2 = c.S2 + 4;
                        c.S2 = c.S2 + 4;
                        // c.A0 = c.S4;
                        c.A0 = c.S4;
                        // c.A1 = c.S5;
                        c.A1 = c.S5;
                        // c.A2 = c.S2;
                        c.A2 = c.S2;
                        // c.A3 = 1;
                        c.A3 = 1;
                        // c.RA = 0x80073444;
                        c.RA = 2147955780;
                        // func_80073224(mem, c);
                        func_80073224(c, m);
                        // c.S1 = (s32)(c.S1 << 16);
                        c.S1 = (uint)((int)(c.S1 << 16));
                        // c.S0 = (s32)(c.S0 << 16);
                        c.S0 = (uint)((int)(c.S0 << 16));
                        // c.S0 = (s32)c.S0 >> 15;
                        c.S0 = (uint)((int)c.S0 >> 15);
                        // c.S0 = c.S0 + c.S6;
                        c.S0 = c.S0 + c.S6;
                        // c.V0 = *(u16*)(mem + c.S0 + 0);
                        c.V0 = ps.ReadU16(c.S0);
                        // c.S1 = (s32)c.S1 >> 16;
                        c.S1 = (uint)((int)c.S1 >> 16);
                        {
                            // MULT - Multiply Word (signed)
                            long result = (long)(int)(c.S1) * (long)(int)(c.V0);
                            // Only LO is read afterwards. HI is still filled in as MULT defines
                            // it, with the upper 32 bits of the signed 64-bit product.
                            c.LO = (uint)(int)(result & 0xFFFFFFFF);
                            c.HI = (uint)(int)(result >> 32);
                        }
                        // c.S3 = c.S3 - c.S1;
                        c.S3 = c.S3 - c.S1;
                        // c.V1 = c.LO;
                        c.V1 = c.LO;
                        // c.V0 = (s32)(c.V1 << 2);
                        c.V0 = (uint)((int)(c.V1 << 2));
                        // The stride is computed before this test, but S2 only moves when another
                        // record follows. Example: type 2 reads the halfword at 0x800E0B38. If
                        // that holds 4 and the count is 3, the payload is 12 words (48 bytes), so
                        // the next header starts 52 bytes after this one.
                        if (c.S3 == 0) {
                            break;
                        }
                        // c.S2 = c.S2 + c.V0;
                        c.S2 = c.S2 + c.V0;
                    }
                    // c.S2 = c.S2 + c.V0;
                    c.S2 = c.S2 + c.V0;
                }
            }
            // c.RA = *(u32*)(mem + c.SP + 52);
            c.RA = ps.ReadU32(c.SP + 52);
            // c.S6 = *(u32*)(mem + c.SP + 48);
            c.S6 = ps.ReadU32(c.SP + 48);
            // c.S5 = *(u32*)(mem + c.SP + 44);
            c.S5 = ps.ReadU32(c.SP + 44);
            // c.S4 = *(u32*)(mem + c.SP + 40);
            c.S4 = ps.ReadU32(c.SP + 40);
            // c.S3 = *(u32*)(mem + c.SP + 36);
            c.S3 = ps.ReadU32(c.SP + 36);
            // c.S2 = *(u32*)(mem + c.SP + 32);
            c.S2 = ps.ReadU32(c.SP + 32);
            // c.S1 = *(u32*)(mem + c.SP + 28);
            c.S1 = ps.ReadU32(c.SP + 28);
            // c.S0 = *(u32*)(mem + c.SP + 24);
            c.S0 = ps.ReadU32(c.SP + 24);
            // c.SP = c.SP + 56;
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Prepares the block at 0x800F153C. S0 is read from (word at 0x800EEE7C)+96 before any
        /// call, so it reflects memory as it was before those calls run. After func_80074BDC, one
        /// entry pointer is stored at +8 and +0x3C, 0 at +0 (the same address as S0) and 1 at +4.
        /// func_800745F4 then runs on (word at GP+0x560)+0x24. V1 is caller-saved, so the entry
        /// pointer is reread from +0x3C afterwards. The word at +20 becomes table base + 12 × the
        /// entry's byte at +1; byte 5 gives +60. The table base is the word at +12 of the object at
        /// (word at 0x800EEE7C)+92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007349C(CpuContext c, IMemory m) {
            // The A2 values make the three func_8002348C ranges abut. 0x800F113C + 0x400 =
            // 0x800F153C, 0x800F153C + 0x7C = 0x800F15B8, and 0x800F15B8 + 0x8C ends at
            // 0x800F1644.
            PSMemory ps = (PSMemory)m;
            // c.SP = c.SP - 40;
            c.SP = c.SP - 40;
            // c.A0 = 0x800F0000;
            c.A0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A0 = c.A0 + 0x113C;
            c.A0 = c.A0 + unchecked((uint)((int)((long)(short)4412)));
            // c.A1 = 0;
            c.A1 = 0;
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.V0 = *(u32*)(mem + c.V0 - 0x1184);
            c.V0 = ps.ReadU32(c.V0 - 4484);
            // *(u32*)(mem + c.SP + 36) = (u32)(c.RA);
            ps.WriteU32(c.SP + 36, c.RA);
            // *(u32*)(mem + c.SP + 32) = (u32)(c.S0);
            ps.WriteU32(c.SP + 32, c.S0);
            // c.S0 = *(u32*)(mem + c.V0 + 96);
            c.S0 = ps.ReadU32(c.V0 + 96);
            // c.A2 = 0x400;
            c.A2 = 1024;
            // c.RA = 0x800734C8;
            c.RA = 2147955912;
            // func_8002348C(mem, c);
            func_8002348C(c, m);
            // c.A0 = 0x800F0000;
            c.A0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A0 = c.A0 + 0x153C;
            c.A0 = c.A0 + unchecked((uint)((int)((long)(short)5436)));
            // c.A1 = 0;
            c.A1 = 0;
            // c.A2 = 0x7C;
            c.A2 = 124;
            // c.RA = 0x800734DC;
            c.RA = 2147955932;
            // func_8002348C(mem, c);
            func_8002348C(c, m);
            // c.A0 = 0x800F0000;
            c.A0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A0 = c.A0 + 0x15B8;
            c.A0 = c.A0 + unchecked((uint)((int)((long)(short)5560)));
            // c.A1 = 0;
            c.A1 = 0;
            // c.A2 = 0x8C;
            c.A2 = 140;
            // c.RA = 0x800734F0;
            c.RA = 2147955952;
            // func_8002348C(mem, c);
            func_8002348C(c, m);
            // c.RA = 0x800734F8;
            c.RA = 2147955960;
            // func_80074BDC(mem, c);
            func_80074BDC(c, m);
            // c.A1 = *(u8*)(mem + c.S0 + 8);
            c.A1 = ps.ReadU8(c.S0 + 8);
            // c.V1 = *(u32*)(mem + c.S0 + 12);
            c.V1 = ps.ReadU32(c.S0 + 12);
            // With a count of zero the loop is skipped and V1 stays at the array base from S0+12.
            if (c.A1 == 0) {
                // c.A0 = 0;
                c.A0 = 0;
            } else {
                // c.A0 = 0;
                c.A0 = 0;
                // Records whether the scan stopped on an entry. If it did not, V1 still points at
                // the last entry checked and is moved one entry past it below.
                bool flagCleared = false;
                while (true) {
                    Interrupts.Poll(c, m);
                    // c.V0 = *(u8*)(mem + c.V1 + 5);
                    c.V0 = ps.ReadU8(c.V1 + 5);
                    // c.V0 = c.V0 & 0x20;
                    c.V0 = (uint)(c.V0 & 32);
                    // An entry whose byte 5 has bit 0x20 clear ends the scan with V1 left on that
                    // entry.
                    if (c.V0 == 0) {
                        // c.V0 = 0x800F0000;
                        c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                        flagCleared = true;
                        break;
                    }
                    // c.V0 = 0x800F0000;
                    c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
                    // c.A0 = c.A0 + 1;
                    c.A0 = c.A0 + 1;
                    // c.V0 = (c.A0 < c.A1) ? 1 : 0;
                    c.V0 = (uint)((((uint)c.A0) < ((uint)(int)(c.A1))) ? 1 : 0);
                    // The count is a byte, so at most 255 entries of 12 bytes are examined.
                    if (c.V0 == 0) {
                        break;
                    }
                    // c.V1 = c.V1 + 0xC;
                    c.V1 = c.V1 + 12;
                }
                // V1 ends as the first entry without bit 0x20, or one past the last entry.
                // Example: with count 3, flagged entries 0 and 1 give base + 24, and all three
                // flagged give base + 36.
                if (!flagCleared) {
                    // c.V1 = c.V1 + 0xC;
                    c.V1 = c.V1 + 12;
                }
            }
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A0 = *(u32*)(mem + c.GP + 0x560);
            c.A0 = ps.ReadU32(c.GP + 1376);
            // c.S0 = c.V0 + 0x153C;
            c.S0 = (uint)((int)(c.V0 + unchecked((uint)((int)((long)(short)5436)))));
            // *(u32*)(mem + c.S0 + 0x3C) = (u32)(c.V1);
            ps.WriteU32(c.S0 + 60, c.V1);
            // *(u32*)(mem + c.S0 + 8) = (u32)(c.V1);
            ps.WriteU32(c.S0 + 8, c.V1);
            // *(u32*)(mem + c.V0 + 0x153C) = 0;
            ps.WriteU32(c.V0 + 5436, 0u);
            // c.V0 = 1;
            c.V0 = 1;
            // *(u32*)(mem + c.S0 + 4) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 4, c.V0);
            // c.A0 = c.A0 + 0x24;
            c.A0 = c.A0 + 36;
            // c.RA = 0x80073554;
            c.RA = 2147956052;
            // func_800745F4(mem, c);
            func_800745F4(c, m);
            // c.A0 = *(u32*)(mem + c.S0 + 0x44);
            c.A0 = ps.ReadU32(c.S0 + 68);
            // c.V0 = *(u32*)(mem + c.S0 + 0x3C);
            c.V0 = ps.ReadU32(c.S0 + 60);
            // c.V1 = 0x800F0000;
            c.V1 = unchecked((uint)(((long)(int)(2148466688u))));
            // *(u32*)(mem + c.S0 + 8) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 8, c.V0);
            // c.A1 = *(u8*)(mem + c.V0 + 1);
            c.A1 = ps.ReadU8(c.V0 + 1);
            // c.V0 = *(u32*)(mem + c.V1 - 0x1184);
            c.V0 = ps.ReadU32(c.V1 - 4484);
            // c.V1 = (s32)(c.A1 << 1);
            c.V1 = (uint)((int)(c.A1 << 1));
            // c.V0 = *(u32*)(mem + c.V0 + 92);
            c.V0 = ps.ReadU32(c.V0 + 92);
            // c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + c.A1;
            // c.V0 = *(u32*)(mem + c.V0 + 12);
            c.V0 = ps.ReadU32(c.V0 + 12);
            // c.V1 = (s32)(c.V1 << 2);
            c.V1 = (uint)((int)(c.V1 << 2));
            // c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.V1;
            // *(u32*)(mem + c.S0 + 20) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 20, c.V0);
            // c.RA = 0x8007358C;
            c.RA = 2147956108;
            // func_80075860(mem, c);
            func_80075860(c, m);
            // *(u32*)(mem + c.S0 + 32) = 0;
            ps.WriteU32(c.S0 + 32, 0u);
            // *(u32*)(mem + c.S0 + 84) = 0;
            ps.WriteU32(c.S0 + 84, 0u);
            // c.RA = 0x80073598;
            c.RA = 2147956120;
            // func_800749D8(mem, c);
            func_800749D8(c, m);
            // c.A0 = *(u32*)(mem + c.S0 + 16);
            c.A0 = ps.ReadU32(c.S0 + 16);
            // c.A1 = *(u32*)(mem + c.S0 + 12);
            c.A1 = ps.ReadU32(c.S0 + 12);
            // c.V0 = *(s16*)(mem + c.A0 + 0);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A0)));
            // c.V1 = *(s16*)(mem + c.A1 + 0);
            c.V1 = (uint)((int)((short)ps.ReadU16(c.A1)));
            // c.A2 = *(u32*)(mem + c.S0 + 36);
            c.A2 = ps.ReadU32(c.S0 + 36);
            // c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.V1;
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V0);
                // Each product is copied out of LO into T0, A3 and T2 before the next MULT
                // overwrites it. Moving a MULT ahead of the previous capture loses a product.
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // c.V0 = *(s16*)(mem + c.A0 + 2);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A0 + 2)));
            // c.V1 = *(s16*)(mem + c.A1 + 2);
            c.V1 = (uint)((int)((short)ps.ReadU16(c.A1 + 2)));
            // c.T0 = c.LO;
            c.T0 = c.LO;
            // c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.V1;
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V0);
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // *(u32*)(mem + c.SP + 20) = (u32)(c.V0);
            ps.WriteU32(c.SP + 20, c.V0);
            // c.V1 = *(s16*)(mem + c.A0 + 4);
            c.V1 = (uint)((int)((short)ps.ReadU16(c.A0 + 4)));
            // c.V0 = *(s16*)(mem + c.A1 + 4);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A1 + 4)));
            // c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 - c.V0;
            // *(u32*)(mem + c.SP + 24) = (u32)(c.V1);
            ps.WriteU32(c.SP + 24, c.V1);
            // c.V0 = *(s16*)(mem + c.A1 + 0);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A1)));
            // c.A3 = c.LO;
            c.A3 = c.LO;
            // c.V0 = (s32)(c.V0 << 16);
            c.V0 = (uint)((int)(c.V0 << 16));
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V1);
                // Each coordinate at +0x28, +0x2C and +0x30 is the s16 start from the triple at
                // S0+12 shifted left 16, plus the factor at +36 × (end − start). The end comes
                // from the triple at S0+16. Example: start 10, end 14, factor 0x1000 gives
                // 0x000A0000 + 0x4000 = 0x000A4000.
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // c.V0 = c.V0 + c.T0;
            c.V0 = c.V0 + c.T0;
            // *(u32*)(mem + c.S0 + 0x28) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 40, c.V0);
            // c.V0 = *(s16*)(mem + c.A1 + 2);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A1 + 2)));
            // c.V0 = (s32)(c.V0 << 16);
            c.V0 = (uint)((int)(c.V0 << 16));
            // c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 + c.A3;
            // *(u32*)(mem + c.S0 + 0x2C) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 44, c.V0);
            // c.V0 = *(s16*)(mem + c.A1 + 4);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A1 + 4)));
            // c.V1 = 2;
            c.V1 = 2;
            // *(u32*)(mem + c.S0 + 0x78) = (u32)(c.V1);
            ps.WriteU32(c.S0 + 120, c.V1);
            // c.V0 = (s32)(c.V0 << 16);
            c.V0 = (uint)((int)(c.V0 << 16));
            // c.T2 = c.LO;
            c.T2 = c.LO;
            // c.V0 = c.V0 + c.T2;
            c.V0 = c.V0 + c.T2;
            // *(u32*)(mem + c.S0 + 0x30) = (u32)(c.V0);
            ps.WriteU32(c.S0 + 48, c.V0);
            // c.RA = *(u32*)(mem + c.SP + 36);
            c.RA = ps.ReadU32(c.SP + 36);
            // c.S0 = *(u32*)(mem + c.SP + 32);
            c.S0 = ps.ReadU32(c.SP + 32);
            // c.SP = c.SP + 40;
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Copies the words at +36, +40 and +44 of (word at GP+0x560) to SP+16..SP+27 and packs
        /// their first halfwords into SP+32..SP+37. It calls func_800344A0 with that packed triple,
        /// 0x800EE328 (0x800F0000 − 0x1CD8), 0x8000 and 0x1000. Both branches and func_80073798
        /// then receive the full-word copy at SP+16. The routine then writes +0x68, +0x6C and +0x70
        /// of the block at 0x800F153C. It also clears bit 3 of the word at (word at GP+0x470)+20
        /// and keeps every other bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80073644(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // c.V1 = *(u32*)(mem + c.GP + 0x560);
            c.V1 = ps.ReadU32(c.GP + 1376);
            // c.SP = c.SP - 48;
            c.SP = c.SP - 48;
            // *(u32*)(mem + c.SP + 44) = (u32)(c.RA);
            ps.WriteU32(c.SP + 44, c.RA);
            // *(u32*)(mem + c.SP + 40) = (u32)(c.S0);
            ps.WriteU32(c.SP + 40, c.S0);
            // c.V0 = *(u32*)(mem + c.V1 + 36);
            c.V0 = ps.ReadU32(c.V1 + 36);
            // *(u32*)(mem + c.SP + 16) = (u32)(c.V0);
            ps.WriteU32(c.SP + 16, c.V0);
            // c.V0 = *(u32*)(mem + c.V1 + 40);
            c.V0 = ps.ReadU32(c.V1 + 40);
            // c.A0 = c.SP + 32;
            c.A0 = (uint)((int)(c.SP + 32));
            // *(u32*)(mem + c.SP + 20) = (u32)(c.V0);
            ps.WriteU32(c.SP + 20, c.V0);
            // c.V0 = *(u32*)(mem + c.V1 + 44);
            c.V0 = ps.ReadU32(c.V1 + 44);
            // c.V1 = *(u16*)(mem + c.SP + 20);
            c.V1 = ps.ReadU16(c.SP + 20);
            // c.A3 = 0x1000;
            c.A3 = 4096;
            // *(u32*)(mem + c.SP + 24) = (u32)(c.V0);
            ps.WriteU32(c.SP + 24, c.V0);
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.S0 = c.V0 - 0x1CD8;
            c.S0 = c.V0 - unchecked((uint)((int)((long)(short)7384)));
            // c.V0 = *(u16*)(mem + c.SP + 16);
            c.V0 = ps.ReadU16(c.SP + 16);
            // c.A2 = *(u16*)(mem + c.SP + 24);
            c.A2 = ps.ReadU16(c.SP + 24);
            // c.A1 = c.S0;
            c.A1 = c.S0;
            // *(u16*)(mem + c.SP + 34) = (u16)(c.V1);
            ps.WriteU16(c.SP + 34, (ushort)c.V1);
            // *(u16*)(mem + c.SP + 36) = (u16)(c.A2);
            ps.WriteU16(c.SP + 36, (ushort)c.A2);
            // c.A2 = 0x8000;
            c.A2 = 32768;
            // *(u16*)(mem + c.SP + 32) = (u16)(c.V0);
            ps.WriteU16(c.SP + 32, (ushort)c.V0);
            // c.RA = 0x800736A4;
            c.RA = 2147956388;
            // func_800344A0(mem, c);
            func_800344A0(c, m);
            // c.V1 = 1;
            c.V1 = 1;
            // Only a result of exactly 1 takes the func_80074458 path. In that path A1 is the byte
            // at +32 of the object pointed to by 0x800EE328+24; any other result calls
            // func_800745F4.
            if (c.V0 == c.V1) {
                // c.V0 = *(u32*)(mem + c.S0 + 24);
                c.V0 = ps.ReadU32(c.S0 + 24);
                // c.A1 = *(u8*)(mem + c.V0 + 32);
                c.A1 = ps.ReadU8(c.V0 + 32);
                // c.A0 = c.SP + 16;
                c.A0 = (uint)((int)(c.SP + 16));
                // c.RA = 0x800736C4;
                c.RA = 2147956420;
                // func_80074458(mem, c);
                func_80074458(c, m);
            } else {
                // c.A0 = c.SP + 16;
                c.A0 = (uint)((int)(c.SP + 16));
                // c.RA = 0x800736D4;
                c.RA = 2147956436;
                // func_800745F4(mem, c);
                func_800745F4(c, m);
            }
            // c.A0 = c.SP + 16;
            c.A0 = (uint)((int)(c.SP + 16));
            // c.RA = 0x800736DC;
            c.RA = 2147956444;
            // func_80073798(mem, c);
            func_80073798(c, m);
            // c.RA = 0x800736E4;
            c.RA = 2147956452;
            // func_800749D8(mem, c);
            func_800749D8(c, m);
            // c.A1 = 0x800F0000;
            c.A1 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.A1 = c.A1 + 0x153C;
            c.A1 = c.A1 + unchecked((uint)((int)((long)(short)5436)));
            // c.V0 = *(u32*)(mem + c.A1 + 0x38);
            c.V0 = ps.ReadU32(c.A1 + 56);
            // c.A2 = *(u32*)(mem + c.A1 + 0x24);
            c.A2 = ps.ReadU32(c.A1 + 36);
            // c.A0 = (s32)(c.V0 << 4);
            c.A0 = (uint)((int)(c.V0 << 4));
            // c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 - c.V0;
            // c.A0 = (s32)(c.A0 << 2);
            c.A0 = (uint)((int)(c.A0 << 2));
            // c.V0 = 0x800F0000;
            c.V0 = unchecked((uint)(((long)(int)(2148466688u))));
            // c.V0 = c.V0 + 0x113C;
            c.V0 = c.V0 + unchecked((uint)((int)((long)(short)4412)));
            // c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 + c.V0;
            // c.V0 = *(s16*)(mem + c.A0 + 20);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A0 + 20)));
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V0);
                // The record address is 0x800F113C + 60 × (word at +0x38), built as ((n << 4) − n)
                // << 2; n = 2 gives 120 and 0x800F11B4. Each result is the s16 from the triple at
                // +0x18 plus (factor at +0x24 × record s16) shifted right 16 with sign. Example:
                // factor 0x8000, offset 100, base 10 gives 0x320000 >> 16 = 50 and a result of 60.
                // Offset −1 gives −1, not 0, because the shift rounds down.
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // c.A3 = *(u32*)(mem + c.A1 + 0x18);
            c.A3 = ps.ReadU32(c.A1 + 24);
            // c.V0 = *(s16*)(mem + c.A3 + 0);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A3)));
            // c.T0 = c.LO;
            c.T0 = c.LO;
            // c.V1 = (s32)c.T0 >> 16;
            c.V1 = (uint)((int)c.T0 >> 16);
            // c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.V1;
            // *(u32*)(mem + c.A1 + 0x68) = (u32)(c.V0);
            ps.WriteU32(c.A1 + 104, c.V0);
            // c.V0 = *(s16*)(mem + c.A0 + 22);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A0 + 22)));
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V0);
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // c.V0 = *(s16*)(mem + c.A3 + 2);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A3 + 2)));
            // c.T0 = c.LO;
            c.T0 = c.LO;
            // c.V1 = (s32)c.T0 >> 16;
            c.V1 = (uint)((int)c.T0 >> 16);
            // c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.V1;
            // *(u32*)(mem + c.A1 + 0x6C) = (u32)(c.V0);
            ps.WriteU32(c.A1 + 108, c.V0);
            // c.V0 = *(s16*)(mem + c.A0 + 24);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A0 + 24)));
            {
                // MULT - Multiply Word (signed)
                long result = (long)(int)(c.A2) * (long)(int)(c.V0);
                // The GP-relative load sits between this MULT and the LO read; only LO has to stay
                // intact until it is copied.
                c.LO = (uint)(int)(result & 0xFFFFFFFF);
                c.HI = (uint)(int)(result >> 32);
            }
            // c.A0 = *(u32*)(mem + c.GP + 0x470);
            c.A0 = ps.ReadU32(c.GP + 1136);
            // c.V0 = *(s16*)(mem + c.A3 + 4);
            c.V0 = (uint)((int)((short)ps.ReadU16(c.A3 + 4)));
            // c.T0 = c.LO;
            c.T0 = c.LO;
            // c.V1 = (s32)c.T0 >> 16;
            c.V1 = (uint)((int)c.T0 >> 16);
            // c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.V1;
            // *(u32*)(mem + c.A1 + 0x70) = (u32)(c.V0);
            ps.WriteU32(c.A1 + 112, c.V0);
            // c.V0 = *(u32*)(mem + c.A0 + 20);
            c.V0 = ps.ReadU32(c.A0 + 20);
            // c.V1 = 0xFFFFFFF7;
            c.V1 = unchecked((uint)(((long)(int)(4294967287u))));
            // c.V0 = c.V0 & c.V1;
            c.V0 = c.V0 & c.V1;
            // *(u32*)(mem + c.A0 + 20) = (u32)(c.V0);
            ps.WriteU32(c.A0 + 20, c.V0);
            // c.RA = *(u32*)(mem + c.SP + 44);
            c.RA = ps.ReadU32(c.SP + 44);
            // c.S0 = *(u32*)(mem + c.SP + 40);
            c.S0 = ps.ReadU32(c.SP + 40);
            // c.SP = c.SP + 48;
            c.SP = c.SP + 48;
        }
    }
}
