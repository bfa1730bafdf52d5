/*
 * Runs one step of a small state machine for an object reached through the word at offset 164 of
 * the fixed address 528482304, here called P. func_80011D2C builds a 56-byte frame, reads a state
 * byte at P+92 and jumps through a word table to one of eight case bodies. Each case edits fields
 * of P, of the object at P+128 and of the record at P+144. The other methods of func_80011D2C
 * repeat single case bodies and then pop that same 56-byte frame, so they are only valid when SP
 * still points at it. func_80012018_sf and func_800120F8 run two further per-step routines on the
 * same P, each with its own smaller frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    // Shell stubs for repaired original-function bodies.
    public static partial class MediEvil_sf
    {
        /// <summary>
        /// Saves RA, S1 and S0 in a 56-byte frame, copies a word from the object at P+8 into the
        /// object at P+128, and keeps the P+144 record in S1 for every case. It then uses the byte
        /// at P+92 as a 1-based state to choose a case body. Each case body ends at the shared
        /// epilogue, either directly or through the func_80048548 call at L_8001BB94.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D2C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // P is reloaded from base+164 at the start of most steps rather than kept in a
            // register, because the calls made between steps may change any temporary register.
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + (uint)(164));
            c.SP = c.SP - 56U;
            mem.WriteU32(c.SP + (uint)(48), c.RA);
            mem.WriteU32(c.SP + (uint)(44), c.S1);
            mem.WriteU32(c.SP + (uint)(40), c.S0);
            // The word at offset 52 of the object at P+8 goes into offset 104 of the object at
            // P+128 on every entry, before the state is read. Case L_8001B8FC overwrites that
            // field with 40 later in the same call.
            c.V1 = mem.ReadU32(c.V0 + (uint)(8));
            c.A0 = mem.ReadU32(c.V0 + (uint)(128));
            c.S1 = mem.ReadU32(c.V0 + (uint)(144));
            c.V1 = mem.ReadU32(c.V1 + (uint)(52));
            mem.WriteU32(c.A0 + (uint)(104), c.V1);
            // The state byte is decremented, then sign-extended from 8 bits by the shift pair and
            // compared unsigned against 17. Byte 5 gives index 4 and passes. Byte 0 gives -1,
            // which reads as 4294967295 and fails. Byte 200 gives 199, which is -57 as a signed
            // byte and also fails. Only bytes 1 to 17 reach the table.
            c.V0 = mem.ReadU8(c.V0 + (uint)(92));
            c.V0 = c.V0 - 1U;
            c.V0 = (uint)((int)c.V0 << 24);
            c.V1 = (uint)(((int)c.V0 >> 24));
            c.V0 = (uint)(c.V1 < 17U ? 1 : 0);
            if (c.V0 != 0U)
            {
                // The table starts at 2147549184 + 360, and each entry is 4 bytes wide, so index 4
                // reads the word at table+16.
                c.V0 = 2147549184U;
                c.V0 = c.V0 + 360U;
                c.V1 = (uint)((int)c.V1 << 2);
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1 + (uint)(0));
                // Each case value is equal to the address in the name of the label it jumps to, so
                // the nested comparisons act as a binary search over the eight known targets.
                uint jumpCase = c.V0;
                if (jumpCase <= 2147557016U)
                {
                    if (jumpCase <= 2147556796U)
                    {
                        if (jumpCase == 2147556760U)
                        {
                            goto L_8001B8B8;
                        }
                        if (jumpCase == 2147556796U)
                        {
                            goto L_8001B8FC;
                        }
                    }
                    else
                    {
                        if (jumpCase == 2147556928U)
                        {
                            goto L_8001B980;
                        }
                        if (jumpCase == 2147557016U)
                        {
                            goto L_8001B9D8;
                        }
                    }
                }
                else if (jumpCase <= 2147557148U)
                {
                    if (jumpCase == 2147557036U)
                    {
                        goto L_8001BA00;
                    }
                    if (jumpCase == 2147557148U)
                    {
                        goto L_8001BA74;
                    }
                }
                else
                {
                    if (jumpCase == 2147557252U)
                    {
                        goto L_8001BAF8;
                    }
                    if (jumpCase == 2147557380U)
                    {
                        goto L_8001BB98;
                    }
                }
                // A table word that matches no label is treated as a code address and called
                // through the dispatcher, and the method then returns with no further work.
                Dispatcher.Call(c, m, c.V0);
                return;
                // Puts 300 into the halfword at P+98, then copies the halfword at offset 66 of the
                // object at P+128 into its offset 10.
                L_8001B8B8:
                c.V0 = 528482304U;
                c.V1 = mem.ReadU32(c.V0 + (uint)(164));
                c.A0 = mem.ReadU32(c.V1 + (uint)(128));
                c.V0 = 300U;
                mem.WriteU16(c.V1 + (uint)(98), (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A0 + (uint)(66));
                mem.WriteU16(c.A0 + (uint)(10), (ushort)c.V0);
                goto L_8001BB98;
                // Puts 40 into offset 104 of the object at P+128 and sets bit 4 in the halfwords
                // at offsets 78 and 174 of the object found at [[P+124]+4]. It then sets the word
                // at S1+72 to 1 and clears the halfword at S1+36.
                L_8001B8FC:
                c.V0 = 528482304U;
                c.A0 = mem.ReadU32(c.V0 + (uint)(164));
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = 40U;
                mem.WriteU32(c.V1 + (uint)(104), c.V0);
                c.V0 = mem.ReadU32(c.A0 + (uint)(124));
                c.V1 = mem.ReadU32(c.V0 + (uint)(4));
                c.V0 = mem.ReadU16(c.V1 + (uint)(78));
                c.V0 = c.V0 | 4U;
                mem.WriteU16(c.V1 + (uint)(78), (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + (uint)(124));
                c.V1 = mem.ReadU32(c.V0 + (uint)(4));
                c.V0 = mem.ReadU16(c.V1 + (uint)(174));
                c.V0 = c.V0 | 4U;
                mem.WriteU16(c.V1 + (uint)(174), (ushort)c.V0);
                // The word at S1+76 uses 4294967295 (-1) to mean empty. Only when it is empty does
                // this case call func_80048548 with 145 and 0 and store the V0 result there, so
                // running the case twice does not fill the slot twice.
                c.V1 = mem.ReadU32(c.S1 + (uint)(76));
                c.V0 = 1U;
                mem.WriteU32(c.S1 + (uint)(72), c.V0);
                c.V0 = 4294967295U;
                if (c.V1 != c.V0)
                {
                    mem.WriteU16(c.S1 + (uint)(36), (ushort)0);
                    goto L_8001BB98;
                }
                mem.WriteU16(c.S1 + (uint)(36), (ushort)0);
                c.A0 = 145U;
                c.A1 = 0U;
                c.RA = 2147556920U;
                MediEvil_game.func_80048548(c, m);
                mem.WriteU32(c.S1 + (uint)(76), c.V0);
                goto L_8001BB98;
                // Calls func_8003B088 with P+36, with 36 plus the word at offset 1328 of the
                // object pointed to from 2148466688-9412, and with the 16-byte stack buffer at
                // SP+16 as an output. A3 is 0 for the call.
                L_8001B980:
                c.A2 = c.SP + 16U;
                c.A3 = 0U;
                c.S0 = 528482304U;
                c.V0 = 2148466688U;
                c.V0 = mem.ReadU32(c.V0 - 9412U);
                c.A0 = mem.ReadU32(c.S0 + (uint)(164));
                c.A1 = mem.ReadU32(c.V0 + (uint)(1328));
                c.A0 = c.A0 + 36U;
                c.A1 = c.A1 + 36U;
                c.RA = 2147556968U;
                MediEvil_game.func_8003B088(c, m);
                c.A1 = mem.ReadU32(c.S0 + (uint)(164));
                // The halfword at SP+18 is the second halfword written into that output buffer. It
                // goes into offset 66 of the object at P+128, and bit 131072 is then set in that
                // object's first word.
                c.V0 = mem.ReadU16(c.SP + 18U);
                c.V1 = mem.ReadU32(c.A1 + (uint)(128));
                // A0=121 and A1=1 are set here so that the jump to L_8001BB94 runs func_80048548
                // with these arguments before the epilogue.
                c.A0 = 121U;
                mem.WriteU16(c.V1 + (uint)(66), (ushort)c.V0);
                c.A2 = mem.ReadU32(c.A1 + (uint)(128));
                c.A1 = 1U;
                c.V0 = mem.ReadU32(c.A2 + (uint)(0));
                c.V1 = 131072U;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A2 + (uint)(0), c.V0);
                goto L_8001BB94;
                // Only puts 300 into the halfword at P+98, with none of the field copy done by
                // L_8001B8B8.
                L_8001B9D8:
                c.V0 = 528482304U;
                c.V1 = mem.ReadU32(c.V0 + (uint)(164));
                c.V0 = 300U;
                mem.WriteU16(c.V1 + (uint)(98), (ushort)c.V0);
                goto L_8001BB98;
                // Copies the three words at P+36, P+40 and P+44 into SP+24..SP+32, with the middle
                // word lowered by 150. Example: 1000 becomes 850. The dispatched call then
                // receives A0=0 and a pointer to that copy.
                L_8001BA00:
                c.S0 = 528482304U;
                c.V1 = mem.ReadU32(c.S0 + (uint)(164));
                c.V0 = mem.ReadU32(c.V1 + (uint)(36));
                c.A0 = 0U;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = mem.ReadU32(c.V1 + (uint)(40));
                c.A1 = c.SP + 24U;
                mem.WriteU32(c.SP + 28, c.V0);
                c.V1 = mem.ReadU32(c.V1 + (uint)(44));
                c.V0 = c.V0 - 150U;
                mem.WriteU32(c.SP + 28, c.V0);
                mem.WriteU32(c.SP + 32, c.V1);
                c.RA = 2147557092U;
                Dispatcher.Call(c, m, 2147574512U);
                // After the call, bit 16 is set in the word at P+80.
                c.V1 = mem.ReadU32(c.S0 + (uint)(164));
                c.V0 = mem.ReadU32(c.V1 + (uint)(80));
                c.V0 = c.V0 | 16U;
                mem.WriteU32(c.V1 + (uint)(80), c.V0);
                c.A0 = mem.ReadU32(c.S1 + (uint)(76));
                // S0 holds the -1 sentinel across the func_8006820C call and is stored into S1+76
                // afterwards, so the code expects that call to leave S0 unchanged. A slot that is
                // already empty skips the call entirely.
                c.S0 = 4294967295U;
                if (c.A0 == c.S0)
                {
                    goto L_8001BB98;
                }
                c.A1 = 1U;
                c.RA = 2147557140U;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S1 + (uint)(76), c.S0);
                goto L_8001BB98;
                // Repeats the work of L_8001B980 but makes no func_80048548 call. Instead it also
                // copies the updated halfword at offset 66 into S1+38.
                L_8001BA74:
                c.A2 = c.SP + 16U;
                c.A3 = 0U;
                c.S0 = 528482304U;
                c.V0 = 2148466688U;
                c.V0 = mem.ReadU32(c.V0 - 9412U);
                c.A0 = mem.ReadU32(c.S0 + (uint)(164));
                c.A1 = mem.ReadU32(c.V0 + (uint)(1328));
                c.A0 = c.A0 + 36U;
                c.A1 = c.A1 + 36U;
                c.RA = 2147557188U;
                MediEvil_game.func_8003B088(c, m);
                c.A0 = mem.ReadU32(c.S0 + (uint)(164));
                c.V0 = mem.ReadU16(c.SP + 18U);
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                mem.WriteU16(c.V1 + (uint)(66), (ushort)c.V0);
                c.A1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU32(c.A1 + (uint)(0));
                c.V1 = 131072U;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A1 + (uint)(0), c.V0);
                c.V0 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU16(c.V0 + (uint)(66));
                mem.WriteU16(c.S1 + (uint)(38), (ushort)c.V0);
                goto L_8001BB98;
                // Clears S1+72. If the S1+76 slot is in use, it passes the slot to func_8006820C
                // with A1=1 and then marks the slot empty. It then builds the same three-word
                // stack copy as L_8001BA00.
                L_8001BAF8:
                c.A0 = mem.ReadU32(c.S1 + (uint)(76));
                c.S0 = 4294967295U;
                if (c.A0 == c.S0)
                {
                    mem.WriteU32(c.S1 + (uint)(72), 0U);
                }
                else
                {
                    mem.WriteU32(c.S1 + (uint)(72), 0U);
                    c.A1 = 1U;
                    c.RA = 2147557276U;
                    MediEvil_game.func_8006820C(c, m);
                    mem.WriteU32(c.S1 + (uint)(76), c.S0);
                }
                c.V0 = 528482304U;
                c.V1 = mem.ReadU32(c.V0 + (uint)(164));
                c.V0 = mem.ReadU32(c.V1 + (uint)(36));
                mem.WriteU32(c.SP + 24, c.V0);
                c.A2 = mem.ReadU32(c.V1 + (uint)(40));
                mem.WriteU32(c.SP + 28, c.A2);
                c.V0 = mem.ReadU32(c.V1 + (uint)(44));
                mem.WriteU32(c.SP + 32, c.V0);
                c.V0 = mem.ReadU32(c.V1 + (uint)(8));
                c.A0 = 1U;
                c.V0 = mem.ReadU16(c.V0 + (uint)(88));
                c.A1 = c.SP + 24U;
                // The halfword at offset 88 of the object at P+8 is sign-extended and halved by
                // the shift pair, because the right shift is 17 rather than 16. 300 gives 150 and
                // 65534 (-2) gives -1. That amount is subtracted from the middle word of the copy.
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)(((int)c.V0 >> 17));
                c.A2 = c.A2 - c.V0;
                mem.WriteU32(c.SP + 28, c.A2);
                c.RA = 2147557364U;
                Dispatcher.Call(c, m, 2147574512U);
                // Sets the arguments 135 and 0 for the func_80048548 call at the shared label.
                c.A0 = 135U;
                c.A1 = 0U;
                // This label is shared by L_8001B980 and by the fall-through from L_8001BAF8, and
                // each of them sets A0 and A1 first.
                L_8001BB94:
                c.RA = 2147557380U;
                MediEvil_game.func_80048548(c, m);
                // The common epilogue restores RA, S1 and S0 from the offsets used by the prologue
                // and releases the 56 bytes.
                L_8001BB98:
                c.RA = mem.ReadU32(c.SP + (uint)(48));
                c.S1 = mem.ReadU32(c.SP + (uint)(44));
                c.S0 = mem.ReadU32(c.SP + (uint)(40));
                c.SP = c.SP + 56U;
                return;
            }
            // A state outside 1 to 17 runs no case body and only restores the frame.
            c.V0 = 2147549184U;
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
            return;
        }

        /// <summary>
        /// Runs the L_8001B8B8 case body and then pops the 56-byte frame built by func_80011D2C, so
        /// SP must still point at that frame on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D98_sf(CpuContext c, IMemory m)
        {
            // replacement body for func_80011D98
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.V1 = mem.ReadU32(c.V0 + (uint)(164));
            c.A0 = mem.ReadU32(c.V1 + (uint)(128));
            c.V0 = 300U;
            mem.WriteU16(c.V1 + (uint)(98), (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A0 + (uint)(66));
            mem.WriteU16(c.A0 + (uint)(10), (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// A0 and V0 must already hold the object at P+128 and the halfword read from its offset
        /// 66. func_80011DBC then reloads its own registers and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_sf(CpuContext c, IMemory m)
        {
            // Tail fragment 0x80011DB8: stores the halfword at offset 10, then continues into func_80011DBC.
            ((PSMemory)m).WriteU16(c.A0 + (uint)(10), (ushort)c.V0);
            func_80011DBC(c, m);
        }

        /// <summary>
        /// Runs the L_8001B8FC case body, including the fill of the empty S1+76 slot with the
        /// result of func_80048548(145, 0). It relies on S1 still holding the P+144 record and SP
        /// still pointing at the 56-byte frame of func_80011D2C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DBC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.A0 = mem.ReadU32(c.V0 + (uint)(164));
            c.V1 = mem.ReadU32(c.A0 + (uint)(128));
            c.V0 = 40U;
            mem.WriteU32(c.V1 + (uint)(104), c.V0);
            c.V0 = mem.ReadU32(c.A0 + (uint)(124));
            c.V1 = mem.ReadU32(c.V0 + (uint)(4));
            c.V0 = mem.ReadU16(c.V1 + (uint)(78));
            c.V0 = c.V0 | 4U;
            mem.WriteU16(c.V1 + (uint)(78), (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A0 + (uint)(124));
            c.V1 = mem.ReadU32(c.V0 + (uint)(4));
            c.V0 = mem.ReadU16(c.V1 + (uint)(174));
            c.V0 = c.V0 | 4U;
            mem.WriteU16(c.V1 + (uint)(174), (ushort)c.V0);
            c.V1 = mem.ReadU32(c.S1 + (uint)(76));
            c.V0 = 1U;
            mem.WriteU32(c.S1 + (uint)(72), c.V0);
            c.V0 = 4294967295U;
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.S1 + (uint)(36), (ushort)0);
            }
            else
            {
                mem.WriteU16(c.S1 + (uint)(36), (ushort)0);
                c.A0 = 145U;
                c.A1 = 0U;
                c.RA = 2147556920U;
                MediEvil_game.func_80048548(c, m);
                mem.WriteU32(c.S1 + (uint)(76), c.V0);
            }
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
            return;
        }

        /// <summary>
        /// Runs the L_8001B980 case body, including the func_80048548(121, 1) call, and then pops
        /// the 56-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011E40(CpuContext c, IMemory m)
        {
            // replacement body for func_80011E40
            PSMemory mem = (PSMemory)m;
            c.A2 = c.SP + 16U;
            c.A3 = 0U;
            c.S0 = 528482304U;
            c.V0 = 2148466688U;
            c.V0 = mem.ReadU32(c.V0 - 9412U);
            c.A0 = mem.ReadU32(c.S0 + (uint)(164));
            c.A1 = mem.ReadU32(c.V0 + (uint)(1328));
            c.A0 = c.A0 + 36U;
            c.A1 = c.A1 + 36U;
            c.RA = 2147556968U;
            MediEvil_game.func_8003B088(c, m);
            c.A1 = mem.ReadU32(c.S0 + (uint)(164));
            c.V0 = mem.ReadU16(c.SP + 18U);
            c.V1 = mem.ReadU32(c.A1 + (uint)(128));
            c.A0 = 121U;
            mem.WriteU16(c.V1 + (uint)(66), (ushort)c.V0);
            c.A2 = mem.ReadU32(c.A1 + (uint)(128));
            c.A1 = 1U;
            c.V0 = mem.ReadU32(c.A2 + (uint)(0));
            c.V1 = 131072U;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A2 + (uint)(0), c.V0);
            c.RA = 2147557380U;
            MediEvil_game.func_80048548(c, m);
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Runs the L_8001B9D8 case body and then pops the 56-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011E98(CpuContext c, IMemory m)
        {
            // replacement body for func_80011E98
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.V1 = mem.ReadU32(c.V0 + (uint)(164));
            c.V0 = 300U;
            mem.WriteU16(c.V1 + (uint)(98), (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Runs the L_8001BA00 case body. The -1 sentinel is loaded into S0 before the
        /// func_8006820C call and written to S1+76 after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011EAC(CpuContext c, IMemory m)
        {
            // Tail fragment 0x80011EAC..0x80011F38.
            PSMemory mem = (PSMemory)m;
            c.S0 = 528482304U;
            c.V1 = mem.ReadU32(c.S0 + (uint)(164));
            c.V0 = mem.ReadU32(c.V1 + (uint)(36));
            c.A0 = 0U;
            mem.WriteU32(c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.V1 + (uint)(40));
            c.A1 = c.SP + 24U;
            mem.WriteU32(c.SP + 28, c.V0);
            c.V1 = mem.ReadU32(c.V1 + (uint)(44));
            c.V0 = c.V0 - 150U;
            mem.WriteU32(c.SP + 28, c.V0);
            mem.WriteU32(c.SP + 32, c.V1);
            c.RA = 2147557092U;
            Dispatcher.Call(c, m, 2147574512U);
            c.V1 = mem.ReadU32(c.S0 + (uint)(164));
            c.V0 = mem.ReadU32(c.V1 + (uint)(80));
            c.V0 = c.V0 | 16U;
            mem.WriteU32(c.V1 + (uint)(80), c.V0);
            c.A0 = mem.ReadU32(c.S1 + (uint)(76));
            c.S0 = 4294967295U;
            if (c.A0 != c.S0)
            {
                c.A1 = 1U;
                c.RA = 2147557140U;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S1 + (uint)(76), c.S0);
            }
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Runs the L_8001BA74 case body. The final halfword at offset 66 of the object at P+128 is
        /// mirrored into S1+38.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F1C_sf(CpuContext c, IMemory m)
        {
            // replacement body for func_80011F1C
            PSMemory mem = (PSMemory)m;
            c.A2 = c.SP + 16U;
            c.A3 = 0U;
            c.S0 = 528482304U;
            c.V0 = 2148466688U;
            c.V0 = mem.ReadU32(c.V0 - 9412U);
            c.A0 = mem.ReadU32(c.S0 + (uint)(164));
            c.A1 = mem.ReadU32(c.V0 + (uint)(1328));
            c.A0 = c.A0 + 36U;
            c.A1 = c.A1 + 36U;
            c.RA = 2147557188U;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = mem.ReadU32(c.S0 + (uint)(164));
            c.V0 = mem.ReadU16(c.SP + 18U);
            c.V1 = mem.ReadU32(c.A0 + (uint)(128));
            mem.WriteU16(c.V1 + (uint)(66), (ushort)c.V0);
            c.A1 = mem.ReadU32(c.A0 + (uint)(128));
            c.V0 = mem.ReadU32(c.A1 + (uint)(0));
            c.V1 = 131072U;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A1 + (uint)(0), c.V0);
            c.V0 = mem.ReadU32(c.A0 + (uint)(128));
            c.V0 = mem.ReadU16(c.V0 + (uint)(66));
            mem.WriteU16(c.S1 + (uint)(38), (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Runs the L_8001BAF8 case body. It clears S1+72 on both branches, empties the S1+76 slot
        /// if needed, calls the dispatched routine with A0=1, and ends with func_80048548(135, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F84(CpuContext c, IMemory m)
        {
            // replacement body for func_80011F84
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.S1 + (uint)(76));
            c.S0 = 4294967295U;
            if (c.A0 == c.S0)
            {
                mem.WriteU32(c.S1 + (uint)(72), 0U);
            }
            else
            {
                mem.WriteU32(c.S1 + (uint)(72), 0U);
                c.A1 = 1U;
                c.RA = 2147557276U;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S1 + (uint)(76), c.S0);
            }
            c.V0 = 528482304U;
            c.V1 = mem.ReadU32(c.V0 + (uint)(164));
            c.V0 = mem.ReadU32(c.V1 + (uint)(36));
            mem.WriteU32(c.SP + 24, c.V0);
            c.A2 = mem.ReadU32(c.V1 + (uint)(40));
            mem.WriteU32(c.SP + 28, c.A2);
            c.V0 = mem.ReadU32(c.V1 + (uint)(44));
            mem.WriteU32(c.SP + 32, c.V0);
            c.V0 = mem.ReadU32(c.V1 + (uint)(8));
            c.A0 = 1U;
            c.V0 = mem.ReadU16(c.V0 + (uint)(88));
            c.A1 = c.SP + 24U;
            c.V0 = (uint)((int)c.V0 << 16);
            c.V0 = (uint)(((int)c.V0 >> 17));
            c.A2 = c.A2 - c.V0;
            mem.WriteU32(c.SP + 28, c.A2);
            c.RA = 2147557364U;
            Dispatcher.Call(c, m, 2147574512U);
            c.A0 = 135U;
            c.A1 = 0U;
            c.RA = 2147557380U;
            MediEvil_game.func_80048548(c, m);
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Only the shared epilogue: it restores RA, S1 and S0 and releases the 56-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012004(CpuContext c, IMemory m)
        {
            // replacement body for func_80012004
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + (uint)(48));
            c.S1 = mem.ReadU32(c.SP + (uint)(44));
            c.S0 = mem.ReadU32(c.SP + (uint)(40));
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Builds a 24-byte frame and keeps the P+144 record in S0. When the signed halfword at
        /// P+98 is not positive, it calls func_80046D74 with 15 and 1 at once. Otherwise it updates
        /// flags, runs a lookup and may call func_80046D74 with 16 or 5. V0 is 0 on every return
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012018_sf(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.A0 = mem.ReadU32(c.V0 + (uint)(164));
            c.SP = c.SP - 24U;
            mem.WriteU32(c.SP + (uint)(20), c.RA);
            mem.WriteU32(c.SP + (uint)(16), c.S0);
            // The halfword is sign-extended, so values of 32768 and above count as negative and
            // take the early path with A0=15.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + (uint)(98));
            c.S0 = mem.ReadU32(c.A0 + (uint)(144));
            if ((int)c.V0 > 0)
            {
                c.V1 = 65536U;
            }
            else
            {
                c.V1 = 65536U;
                c.A0 = 15U;
                goto L_800120DC;
            }
            // Bit 65536 of the word at P+72 chooses which flag is set in the first word of the
            // object at P+128: 64 when the bit is set, 128 when it is clear.
            c.V0 = mem.ReadU32(c.A0 + (uint)(72));
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0U)
            {
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU32(c.V1 + (uint)(0));
                c.V0 = c.V0 | 64U;
            }
            else
            {
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU32(c.V1 + (uint)(0));
                c.V0 = c.V0 | 128U;
            }
            mem.WriteU32(c.V1 + (uint)(0), c.V0);
            // func_80048DB8 receives 0, the P+144 record, P+16 and P+36, the same argument layout
            // that func_800120F8 uses.
            c.A0 = 0U;
            c.V0 = 528482304U;
            c.A3 = mem.ReadU32(c.V0 + (uint)(164));
            c.A1 = c.S0;
            c.A2 = c.A3 + 16U;
            c.A3 = c.A3 + 36U;
            c.RA = 2147557536U;
            MediEvil_game.func_80048DB8(c, m);
            // A zero result skips func_80046D74 altogether and returns 0.
            if (c.V0 == 0U)
            {
                c.V1 = 196608U;
                goto L_800120E4;
            }
            c.V1 = 196608U;
            c.V0 = mem.ReadU32(c.S0 + (uint)(32));
            c.V0 = mem.ReadU32(c.V0 + (uint)(4));
            // 196608 | 53392 is 250000. The dispatched call is made only when the word at offset 4
            // of the object at [S0+32] is above 250000. Otherwise A0 stays 16.
            c.V1 = c.V1 | 53392U;
            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
            if (c.V1 == 0U)
            {
                c.A0 = 16U;
            }
            else
            {
                c.A0 = 16U;
                c.RA = 2147557580U;
                Dispatcher.Call(c, m, 2147558880U);
                c.V1 = 1U;
                // A dispatched result of exactly 1 gives A0=5, and any other result gives A0=16.
                if (c.V0 == c.V1)
                {
                    c.A0 = 5U;
                }
                else
                {
                    c.A0 = 5U;
                    c.A0 = 16U;
                }
            }
            // Every path that reaches this label has set A0 to 15, 16 or 5, and the call always
            // passes A1=1.
            L_800120DC:
            c.A1 = 1U;
            c.RA = 2147557604U;
            MediEvil_game.func_80046D74(c, m);
            L_800120E4:
            c.V0 = 0U;
            c.RA = mem.ReadU32(c.SP + (uint)(20));
            c.S0 = mem.ReadU32(c.SP + (uint)(16));
            c.SP = c.SP + 24U;
        }

        /// <summary>
        /// Runs the P+98-not-positive path of func_80012018_sf and pops its 24-byte frame, so SP
        /// must point at that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_sf(CpuContext c, IMemory m)
        {
            // Tail fragment 0x8001203C..0x800120F4.
            PSMemory mem = (PSMemory)m;
            c.A0 = 15U;
            c.A1 = 1U;
            c.RA = 2147557604U;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0U;
            c.RA = mem.ReadU32(c.SP + (uint)(20));
            c.S0 = mem.ReadU32(c.SP + (uint)(16));
            c.SP = c.SP + 24U;
        }

        /// <summary>
        /// Looks up an entry through func_80048DB8 using the P+144 record, P+16 and P+36. On a hit,
        /// it copies three halfwords from the entry into offsets 8, 10 and 12 of the object at
        /// P+128, and resets the counter at record+36 to 45. On a miss, it decrements that counter
        /// and calls func_80046D74(17, 1) once the counter is no longer positive. When the word at
        /// base+4 is zero, it then calls func_80053CC0. It returns V0=0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800120F8(CpuContext c, IMemory m)
        {
            // replacement body for func_800120F8
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40U;
            mem.WriteU32(c.SP + (uint)(28), c.S1);
            c.S1 = 528482304U;
            c.A3 = mem.ReadU32(c.S1 + (uint)(164));
            c.A0 = 0U;
            mem.WriteU32(c.SP + (uint)(32), c.RA);
            mem.WriteU32(c.SP + (uint)(24), c.S0);
            c.A2 = c.A3 + 16U;
            // S0 keeps the record and S1 keeps the base address across the calls, so both are
            // saved in the 40-byte frame first.
            c.S0 = mem.ReadU32(c.A3 + (uint)(144));
            c.A3 = c.A3 + 36U;
            c.A1 = c.S0;
            c.RA = 2147557672U;
            MediEvil_game.func_80048DB8(c, m);
            c.A1 = c.V0;
            // The V0 result is used as a pointer, and zero means no entry was found.
            if (c.A1 != 0U)
            {
                c.A0 = mem.ReadU32(c.S1 + (uint)(164));
                c.V0 = mem.ReadU16(c.A1 + (uint)(36));
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                mem.WriteU16(c.V1 + (uint)(8), (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU16(c.A1 + (uint)(40));
                mem.WriteU16(c.V1 + (uint)(10), (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU16(c.A1 + (uint)(44));
                mem.WriteU16(c.V1 + (uint)(12), (ushort)c.V0);
                // A hit resets the counter to 45 and sets bits 257 in the flags word of the object
                // at P+128.
                c.V0 = 45U;
                mem.WriteU16(c.S0 + (uint)(36), (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A0 + (uint)(128));
                c.V0 = mem.ReadU32(c.V1 + (uint)(0));
                c.V0 = c.V0 | 257U;
            }
            else
            {
                // Each miss decrements the 16-bit counter. Starting from 45, the 45th miss in a
                // row brings it to 0.
                c.V0 = mem.ReadU16(c.S0 + (uint)(36));
                c.V0 = c.V0 - 1U;
                mem.WriteU16(c.S0 + (uint)(36), (ushort)c.V0);
                // Shifting left by 16 tests the counter as a signed 16-bit value. 0 and 65535
                // (from 0-1) both fail the test and take the func_80046D74 branch.
                c.V0 = (uint)((int)c.V0 << 16);
                if ((int)c.V0 > 0)
                {
                    c.A0 = 17U;
                }
                else
                {
                    // After the call, the jump skips the flags write, so a counter that has run
                    // out gets no bit 1.
                    c.A0 = 17U;
                    c.A1 = 1U;
                    c.RA = 2147557800U;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 528482304U;
                    goto L_800121FC;
                }
                c.V0 = mem.ReadU32(c.S1 + (uint)(164));
                c.V1 = mem.ReadU32(c.V0 + (uint)(128));
                c.V0 = mem.ReadU32(c.V1 + (uint)(0));
                // While the counter is still positive after a miss, only bit 1 is set in the flags
                // word.
                c.V0 = c.V0 | 1U;
            }
            mem.WriteU32(c.V1 + (uint)(0), c.V0);
            c.V0 = 528482304U;
            L_800121FC:
            c.V0 = mem.ReadU32(c.V0 + (uint)(4));
            if (c.V0 != 0U)
            {
                c.A2 = 0U;
            }
            else
            {
                c.A2 = 0U;
                // func_80053CC0 receives the word pointed to from 2148466688-5768, P+36, A2=0,
                // A3=0, and a fifth argument of 0 stored at SP+16.
                c.V0 = 2148466688U;
                c.V1 = 528482304U;
                c.V0 = mem.ReadU32(c.V0 - 5768U);
                c.A1 = mem.ReadU32(c.V1 + (uint)(164));
                c.A3 = c.A2;
                mem.WriteU32(c.SP + 16, 0U);
                c.A0 = mem.ReadU32(c.V0 + (uint)(0));
                c.A1 = c.A1 + 36U;
                c.RA = 2147557896U;
                MediEvil_game.func_80053CC0(c, m);
            }
            c.RA = mem.ReadU32(c.SP + (uint)(32));
            c.S1 = mem.ReadU32(c.SP + (uint)(28));
            c.S0 = mem.ReadU32(c.SP + (uint)(24));
            // V0 is cleared after the last call, so the method reports 0 whatever func_80053CC0
            // returned.
            c.V0 = 0U;
            c.SP = c.SP + 40U;
        }
    }
}
