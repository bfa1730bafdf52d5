/*
 * Two routines work on an object reached by a pointer chain: the word at 0x1F8000A4 gives a block,
 * and that block's word +0x90 is the object. func_800860C0 sets the object up and func_80086474
 * processes it. Each picks a case by reading a code address from a table and switching on it, and
 * any address it does not list is passed to Dispatcher.Call. All values travel through CpuContext
 * registers and PSMemory, with S0 holding the object and S1 holding its 28-byte type record.
 * func_80086150, func_80086160 and func_80086190 repeat single cases of func_800860C0 together
 * with its shared tail, and func_80086554 through func_80086678 repeat cases of func_80086474;
 * none of these pushes a frame, so each expects the caller's frame and registers to be in place.
 * func_8008621C and func_80086378 get a list from func_80072CFC(5, 3) and fill three 20-byte
 * entries from two byte tables.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Uses a 24-byte frame with RA at SP+0x14 and S0 at SP+0x10. func_80086150, func_80086160
        /// and func_80086190 restore from these same slots, so they can only stand in for the rest
        /// of this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800860C0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A1 = 0x1F800000;
            // A1 keeps the block pointer read from 0x1F8000A4 through the first half. The object
            // (S0) is the block's word +0x90, and the type source is its word +0xC.
            c.A1 = a.ReadU32(c.A1 + 0xA4);
            c.V1 = 0x800E0000;
            a.WriteU32(c.SP + 0x14, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = a.ReadU32(c.A1 + 0xC);
            c.S0 = a.ReadU32(c.A1 + 0x90);
            // The byte at +6 of the record at A1+0xC becomes the object's type in halfword +2. It
            // is also the index into the 28-byte records at 0x800DF8D8.
            c.V0 = a.ReadU8(c.V0 + 0x6);
            c.V1 = c.V1 - 0x728;
            a.WriteU16(c.S0 + 0x2, (ushort)c.V0);
            c.A0 = c.V0 & 0xFFFF;
            // Shift, subtract, shift gives type*28. For type 2: 16-2=14, then 56, so record 2
            // starts at 0x800DF910 and its halfword +0x10 (at 0x800DF920) becomes the object's
            // flags at +0.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 - c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU16(c.V0 + 0x10);
            c.A0 = 1;
            // The list pointer at +0xEC starts at zero. The cases that call func_8008621C or
            // func_80086378 store a new one there.
            a.WriteU32(c.S0 + 0xEC, 0);
            a.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 0x70);
            c.A1 = c.A0;
            // Clears the word pointed to by the block's +0x70. func_80086474 later tests that word
            // before calling func_800482FC.
            a.WriteU32(c.V0, 0);
            c.RA = 0x80086120;
            // func_80046D74 is called with A0 = A1 = 1.
            func_80046D74(c, m);
            // The type is read again from the object after the call instead of being taken from a
            // register.
            c.V1 = a.ReadU16(c.S0 + 0x2);
            // Types 0..8 select an entry in the 32-bit address table at 0x800C67CC, type*4 bytes
            // in. Type 9 or above takes no case and goes straight to the shared tail.
            c.V0 = (c.V1 < 0x9) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = c.V0 + 0x67CC;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);

                // The case is chosen by the address read from the table. The three listed
                // addresses run inline. Any other address goes to Dispatcher.Call, and this method
                // then returns at once without running its tail or restoring its frame.
                switch (c.V0)
                {
                    case 0x80086150:
                        c.A0 = c.S0;
                        c.RA = 0x80086158;
                        func_8008621C(c, m);
                        break;
                    case 0x80086160:
                        c.RA = 0x80086168;
                        func_80047FC8(c, m);
                        // Reads the pointer chain again after func_80047FC8 and passes the word at
                        // +4 of the block at pointer+0x70 to func_8003BAF0.
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32(c.V0 + 0xA4);
                        c.V0 = a.ReadU32(c.V0 + 0x70);
                        c.A0 = a.ReadU32(c.V0 + 0x4);
                        c.RA = 0x80086188;
                        func_8003BAF0(c, m);
                        break;
                    case 0x80086190:
                        c.A0 = c.S0;
                        c.RA = 0x80086198;
                        func_80086378(c, m);
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Shared tail. Flag bit 0x8 in the halfword at +0 adds a call to func_80088528 with
            // the object.
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x8;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.RA = 0x800861B4;
                func_80088528(c, m);
            }
            // Words +0x1C8 and +0x1CC of the block at (GP+0x56C)+0x90 are copied into the object's
            // +0xF4 and +0xF8, and byte +0xE is cleared.
            c.V0 = a.ReadU32(c.GP + 0x56C);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V1 + 0x1C8);
            a.WriteU32(c.S0 + 0xF4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x1CC);
            c.A0 = c.S0 + 0x10;
            a.WriteU8(c.S0 + 0xE, (byte)0);
            a.WriteU32(c.S0 + 0xF8, c.V0);
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x800E0000;
            // The word at (GP+0x568)+0xC indexes 48-byte records at 0x800DF304. i*2+i gives 3i,
            // and shifting left by 4 gives 48i. For i = 1 the record is at 0x800DF334, so its word
            // +0x24 is read from 0x800DF358.
            c.A1 = a.ReadU32(c.V0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x24);
            c.A2 = 0xC;
            c.RA = 0x8008620C;
            // func_800234C4 receives the address of the object's +0x10, the word from that record,
            // and the constant 12.
            func_800234C4(c, m);
            // Restores the RA and S0 saved on entry and releases the 24-byte frame.
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Case body for table address 0x80086150. It assumes S0 holds the object and that
        /// func_800860C0's 24-byte frame is live, because it ends by restoring RA and S0 from
        /// SP+0x14 and SP+0x10 and adding 24 to SP. It runs func_8008621C on the object, then the
        /// shared tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086150(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = c.S0;
            c.RA = 0x80086158;
            func_8008621C(c, m);
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x8;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.RA = 0x800861B4;
                func_80088528(c, m);
            }
            // Same tail as func_800860C0: copy +0x1C8/+0x1CC into +0xF4/+0xF8, clear +0xE, then
            // call func_800234C4 with the word from the 48-byte record.
            c.V0 = a.ReadU32(c.GP + 0x56C);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V1 + 0x1C8);
            a.WriteU32(c.S0 + 0xF4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x1CC);
            c.A0 = c.S0 + 0x10;
            a.WriteU8(c.S0 + 0xE, (byte)0);
            a.WriteU32(c.S0 + 0xF8, c.V0);
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x800E0000;
            c.A1 = a.ReadU32(c.V0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x24);
            c.A2 = 0xC;
            c.RA = 0x8008620C;
            func_800234C4(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Case body for table address 0x80086160, with the same frame and S0 preconditions. It
        /// calls func_80047FC8, then func_8003BAF0 with the word at +4 of the block at
        /// pointer+0x70, then runs the shared tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086160(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.RA = 0x80086168;
            func_80047FC8(c, m);
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.A0 = a.ReadU32(c.V0 + 0x4);
            c.RA = 0x80086188;
            func_8003BAF0(c, m);
            // From the 0x8 flag test onward this matches func_800860C0's tail.
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x8;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.RA = 0x800861B4;
                func_80088528(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 0x56C);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V1 + 0x1C8);
            a.WriteU32(c.S0 + 0xF4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x1CC);
            c.A0 = c.S0 + 0x10;
            a.WriteU8(c.S0 + 0xE, (byte)0);
            a.WriteU32(c.S0 + 0xF8, c.V0);
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x800E0000;
            c.A1 = a.ReadU32(c.V0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x24);
            c.A2 = 0xC;
            c.RA = 0x8008620C;
            func_800234C4(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Case body for table address 0x80086190, with the same frame and S0 preconditions. It
        /// calls func_80086378 with the object in A0, then runs the shared tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086190(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = c.S0;
            c.RA = 0x80086198;
            func_80086378(c, m);
            // Same shared tail as func_800860C0.
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x8;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.RA = 0x800861B4;
                func_80088528(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 0x56C);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V1 + 0x1C8);
            a.WriteU32(c.S0 + 0xF4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x1CC);
            c.A0 = c.S0 + 0x10;
            a.WriteU8(c.S0 + 0xE, (byte)0);
            a.WriteU32(c.S0 + 0xF8, c.V0);
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x800E0000;
            c.A1 = a.ReadU32(c.V0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x24);
            c.A2 = 0xC;
            c.RA = 0x8008620C;
            func_800234C4(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Takes the object in A0 and uses its own 24-byte frame. S0 is saved, holds the object,
        /// and is later reused as the byte constant 0xEC; it is restored at the end, so the
        /// caller's S0 is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008621C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 0x14, c.RA);
            // Flag bit 0x1000 decides whether func_800A48D0 is called with 0x800DF894, the block's
            // +0x10 address, 0x80 and 0. Its result is stored at the object's +0xF0.
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x1000;
            if (c.V0 == 0)
            {
                c.A0 = 0x800E0000;
            }
            else
            {
                c.A0 = 0x800E0000;
                c.A0 = c.A0 - 0x76C;
                c.A2 = 0x80;
                c.A1 = 0x1F800000;
                c.A1 = a.ReadU32(c.A1 + 0xA4);
                c.A3 = 0;
                c.A1 = c.A1 + 0x10;
                c.RA = 0x8008625C;
                func_800A48D0(c, m);
                c.A0 = c.V0;
                // That result goes to func_8009F530 together with the word at GP+0x5E0 and 0.
                // Afterwards it is read back from +0xF0, and bit 0x40 is set in its halfword +0xA.
                c.A1 = a.ReadU32(c.GP + 0x5E0);
                c.A2 = 0;
                a.WriteU32(c.S0 + 0xF0, c.A0);
                c.RA = 0x80086270;
                func_8009F530(c, m);
                c.V1 = a.ReadU32(c.S0 + 0xF0);
                c.V0 = a.ReadU16(c.V1 + 0xA);
                c.V0 = c.V0 | 0x40;
                a.WriteU16(c.V1 + 0xA, (ushort)c.V0);
            }
            // func_80072CFC(5, 3) returns the list base. It is stored at the object's +0xEC and
            // walked by T3.
            c.A0 = 5;
            c.A1 = 3;
            c.RA = 0x80086294;
            func_80072CFC(c, m);
            a.WriteU32(c.S0 + 0xEC, c.V0);
            c.T7 = 0;
            c.T3 = c.V0;
            // From here on S0 is only the byte written into each entry's +16.
            c.S0 = 0xEC;
            // A3 points at the last byte (+19) of the current entry, so A3-17 addresses +2 of the
            // same entry.
            c.A3 = c.T3 + 19;
            // T6 (0x800DFA8C) and T8 (0x800DFA98) are the two source byte tables. T4 and T5 step
            // through their rows by 4, and T0, T1 and T2 hold the in-row offsets 1, 3 and 2, plus
            // 4 per entry.
            c.V0 = 0x800E0000;
            c.T8 = c.V0 - 0x568;
            c.T5 = c.T8;
            c.T2 = 2;
            c.T1 = 3;
            c.T0 = 1;
            c.V0 = 0x800E0000;
            c.T6 = c.V0 - 0x574;
            c.T4 = c.T6;
            // Each pass fills one 20-byte entry. Halfwords +0, +2, +4 and +6 take bytes 0, 1, 3
            // and 2 of the T6 row. Halfwords +8 to +14 take bytes 0 to 3 of the T8 row. Bytes +16
            // to +19 get 0xEC, 0xA6, 0x53 and 0x38. For example, entry 1 reads
            // 0x800DFA90..0x800DFA93 and 0x800DFA9C..0x800DFA9F.
            while (true)
            {
                // Interrupts.Poll runs once for each entry written.
                Interrupts.Poll(c, m);
                c.A0 = c.T2 + c.T6;
                c.A2 = c.T2 + c.T8;
                c.T2 = c.T2 + 4;
                c.A1 = c.T1 + c.T8;
                c.V0 = a.ReadU8(c.T4);
                c.V1 = c.T0 + c.T8;
                a.WriteU16(c.T3, (ushort)c.V0);
                c.V0 = c.T0 + c.T6;
                c.V0 = a.ReadU8(c.V0);
                c.T4 = c.T4 + 4;
                a.WriteU16(c.A3 - 17, (ushort)c.V0);
                c.V0 = c.T1 + c.T6;
                c.V0 = a.ReadU8(c.V0);
                c.T7 = c.T7 + 1;
                a.WriteU16(c.A3 - 15, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.T0 = c.T0 + 4;
                a.WriteU16(c.A3 - 13, (ushort)c.V0);
                c.V0 = a.ReadU8(c.T5);
                c.T3 = c.T3 + 20;
                a.WriteU16(c.A3 - 11, (ushort)c.V0);
                c.V0 = a.ReadU8(c.V1);
                c.T1 = c.T1 + 4;
                a.WriteU16(c.A3 - 9, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A2);
                c.T5 = c.T5 + 4;
                a.WriteU16(c.A3 - 7, (ushort)c.V0);
                c.V1 = a.ReadU8(c.A1);
                c.V0 = 0xA6;
                a.WriteU8(c.A3 - 2, (byte)c.V0);
                c.V0 = 0x53;
                a.WriteU8(c.A3 - 1, (byte)c.V0);
                c.V0 = 0x38;
                a.WriteU8(c.A3, (byte)c.V0);
                // T7 was incremented in this pass, so the loop stops when it reaches 3. That gives
                // entries 0, 1 and 2, 60 bytes in all.
                c.V0 = (c.T7 < 3) ? 1u : 0u;
                a.WriteU8(c.A3 - 3, (byte)c.S0);
                a.WriteU16(c.A3 - 5, (ushort)c.V1);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A3 = c.A3 + 20;
            }
            // This last advance of A3 writes nothing.
            c.A3 = c.A3 + 20;
            // Restoring S0 gives the caller back its value after the register served as 0xEC.
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Builds the same three-entry list as func_8008621C for the object in A0, but without the
        /// flag 0x1000 step. During the loop S0 holds the second table's address, and T8 and T9
        /// carry the trailing bytes 0xD0 and 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086378(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            c.A0 = 5;
            a.WriteU32(c.SP + 0x14, c.RA);
            c.A1 = 3;
            c.RA = 0x80086394;
            func_80072CFC(c, m);
            c.T7 = 0;
            c.T3 = c.V0;
            c.T8 = 0xD0;
            c.T9 = 0xFF;
            c.A3 = c.T3 + 19;
            a.WriteU32(c.S0 + 0xEC, c.V0);
            c.V0 = 0x800E0000;
            c.S0 = c.V0 - 0x568;
            c.T5 = c.S0;
            c.T2 = 2;
            c.T1 = 3;
            c.T0 = 1;
            c.V0 = 0x800E0000;
            c.T6 = c.V0 - 0x574;
            c.T4 = c.T6;
            // The entry layout matches func_8008621C. The eight halfwords come from the same rows
            // of 0x800DFA8C and 0x800DFA98, but bytes +16 to +19 are 0xD0, 0xD0, 0xFF and 0x38.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = c.T2 + c.T6;
                c.A2 = c.T2 + c.S0;
                c.T2 = c.T2 + 4;
                c.A1 = c.T1 + c.S0;
                c.V0 = a.ReadU8(c.T4);
                c.V1 = c.T0 + c.S0;
                a.WriteU16(c.T3, (ushort)c.V0);
                c.V0 = c.T0 + c.T6;
                c.V0 = a.ReadU8(c.V0);
                c.T4 = c.T4 + 4;
                a.WriteU16(c.A3 - 17, (ushort)c.V0);
                c.V0 = c.T1 + c.T6;
                c.V0 = a.ReadU8(c.V0);
                c.T7 = c.T7 + 1;
                a.WriteU16(c.A3 - 15, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.T0 = c.T0 + 4;
                a.WriteU16(c.A3 - 13, (ushort)c.V0);
                c.V0 = a.ReadU8(c.T5);
                c.T3 = c.T3 + 20;
                a.WriteU16(c.A3 - 11, (ushort)c.V0);
                c.V0 = a.ReadU8(c.V1);
                c.T1 = c.T1 + 4;
                a.WriteU16(c.A3 - 9, (ushort)c.V0);
                c.V0 = a.ReadU8(c.A2);
                c.T5 = c.T5 + 4;
                a.WriteU16(c.A3 - 7, (ushort)c.V0);
                c.V1 = a.ReadU8(c.A1);
                c.V0 = 0x38;
                a.WriteU8(c.A3, (byte)c.V0);
                // Stops after three entries, as in func_8008621C.
                c.V0 = (c.T7 < 3) ? 1u : 0u;
                a.WriteU8(c.A3 - 3, (byte)c.T8);
                a.WriteU8(c.A3 - 2, (byte)c.T8);
                a.WriteU8(c.A3 - 1, (byte)c.T9);
                a.WriteU16(c.A3 - 5, (ushort)c.V1);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A3 = c.A3 + 20;
            }
            c.A3 = c.A3 + 20;
            c.RA = a.ReadU32(c.SP + 0x14);
            // Restores the caller's S0 after it served as the table pointer.
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Processes the object at block+0x90. It resets the block's halfword +0x62, handles the
        /// object's +0x100 reference, then picks a case from the byte at block+0x5C. It uses a
        /// 32-byte frame with RA, S1 and S0 at SP+0x18, +0x14 and +0x10, and func_80086554 through
        /// func_80086678 restore from these slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086474(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = 0x1F800000;
            c.A1 = a.ReadU32(c.A1 + 0xA4);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x14, c.S1);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = a.ReadU32(c.A1 + 0x90);
            c.V0 = a.ReadU16(c.S0 + 0x2);
            // Halfword +0x62 is cleared first. Cases 0x80086668, 0x80086678 and 0x80086698 then
            // set it to 1, 15 or 90.
            a.WriteU16(c.A1 + 0x62, (ushort)0);
            c.V1 = a.ReadU16(c.S0);
            // S1 becomes the type record at 0x800DF8D8 + type*28, as in func_800860C0. Within this
            // method only the 0x800865E8 case reads it.
            c.A0 = c.V0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.V0 = 0x800E0000;
            c.V0 = c.V0 - 0x728;
            c.V1 = c.V1 & 0x80;
            if (c.V1 == 0)
            {
                c.S1 = c.A0 + c.V0;
            }
            else
            {
                c.S1 = c.A0 + c.V0;
                // Applies to flag 0x80 objects whose byte at block+0x5C, read as signed, is not 4.
                // If their +0x100 reference is non-zero, its word +0x1C gets bit 0x8 set and bit 0
                // cleared, and +0x100 is zeroed. The 0x800865E8 case stores a new value there.
                c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5C);
                c.V0 = 0x4;
                if (c.V1 != c.V0)
                {
                    c.V1 = a.ReadU32(c.S0 + 0x100);
                    if (c.V1 != 0)
                    {
                        c.V0 = a.ReadU32(c.V1 + 0x1C);
                        c.V0 = c.V0 | 0x8;
                        a.WriteU32(c.V1 + 0x1C, c.V0);
                        c.A0 = a.ReadU32(c.S0 + 0x100);
                        c.V0 = a.ReadU32(c.A0 + 0x1C);
                        c.V1 = 0xFFFFFFFE;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 0x1C, c.V0);
                        a.WriteU32(c.S0 + 0x100, 0);
                    }
                }
            }
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            // The byte is reduced by 1 and sign-extended from 8 bits, so values 1..7 give indices
            // 0..6 into the table at 0x800C67F4. A byte of 0 becomes -1, which is not below 7 when
            // compared unsigned, so it skips every case, as do 8 and above. For example, byte 3
            // reads the address at 0x800C67FC.
            c.V0 = a.ReadU8(c.V0 + 0x5C);
            c.V0 = c.V0 - 0x1;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (c.V1 < 0x7) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = c.V0 + 0x67F4;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);

                // The address from the table picks the case. Any unlisted address goes to
                // Dispatcher.Call, and this method then returns without restoring its frame.
                switch (c.V0)
                {
                    case 0x80086554:
                        // Case 0x80086554. For flag 0x1000 objects it sets bit 0x40 in halfword
                        // +0xA of the item at +0xF0. It then calls func_800482FC(0) if the word
                        // pointed to by block+0x70 is non-zero.
                        c.V0 = a.ReadU16(c.S0);
                        c.V0 = c.V0 & 0x1000;
                        if (c.V0 != 0)
                        {
                            c.V1 = a.ReadU32(c.S0 + 0xF0);
                            c.V0 = a.ReadU16(c.V1 + 0xA);
                            c.V0 = c.V0 | 0x40;
                            a.WriteU16(c.V1 + 0xA, (ushort)c.V0);
                        }
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32(c.V0 + 0xA4);
                        c.V0 = a.ReadU32(c.V0 + 0x70);
                        c.V0 = a.ReadU32(c.V0 + 0x0);
                        if (c.V0 != 0)
                        {
                            c.A0 = 0;
                            c.RA = 0x800865AC;
                            func_800482FC(c, m);
                        }
                        break;
                    case 0x800865B4:
                        // Case 0x800865B4 makes the same non-zero test and calls func_800482FC(1).
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32(c.V0 + 0xA4);
                        c.V0 = a.ReadU32(c.V0 + 0x70);
                        c.V0 = a.ReadU32(c.V0 + 0x0);
                        if (c.V0 != 0)
                        {
                            c.A0 = 1;
                            c.RA = 0x800865E0;
                            func_800482FC(c, m);
                        }
                        break;
                    case 0x800865E8:
                        // Case 0x800865E8 calls func_8003BAF0 with that block's word +4 when its
                        // word +0 is non-zero.
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32(c.V0 + 0xA4);
                        c.V1 = a.ReadU32(c.V0 + 0x70);
                        c.V0 = a.ReadU32(c.V1 + 0x0);
                        if (c.V0 != 0)
                        {
                            c.A0 = a.ReadU32(c.V1 + 0x4);
                            c.RA = 0x80086618;
                            func_8003BAF0(c, m);
                        }
                        c.V0 = a.ReadU16(c.S0);
                        c.V0 = c.V0 & 0x80;
                        if (c.V0 == 0)
                        {
                            c.A0 = 0x800E0000;
                        }
                        else
                        {
                            // For flag 0x80 objects, bytes +0xD to +0xF of the type record are
                            // copied into bytes +0x10 to +0x12 of the block at 0x800DF8C0, and
                            // that word is copied to +0x14 with byte +0x13 as it was.
                            // func_8002BF28 is then called with the block and the object's +0x104
                            // and +0x10C addresses, and its result becomes the reference at
                            // +0x100.
                            c.A0 = 0x800E0000;
                            c.V0 = a.ReadU8(c.S1 + 0xD);
                            c.A0 = c.A0 - 0x740;
                            a.WriteU8(c.A0 + 0x10, (byte)c.V0);
                            c.V0 = a.ReadU8(c.S1 + 0xE);
                            a.WriteU8(c.A0 + 0x11, (byte)c.V0);
                            c.V0 = a.ReadU8(c.S1 + 0xF);
                            c.A1 = c.S0 + 0x104;
                            a.WriteU8(c.A0 + 0x12, (byte)c.V0);
                            c.V0 = a.ReadU32(c.A0 + 0x10);
                            c.A2 = c.S0 + 0x10C;
                            a.WriteU32(c.A0 + 0x14, c.V0);
                            c.RA = 0x80086660;
                            func_8002BF28(c, m);
                            a.WriteU32(c.S0 + 0x100, c.V0);
                        }
                        break;
                    case 0x80086668:
                        // Case 0x80086668 sets halfword +0x62 to 1.
                        c.V1 = 0x1F800000;
                        c.V1 = a.ReadU32(c.V1 + 0xA4);
                        c.V0 = 0x1;
                        a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                        break;
                    case 0x80086678:
                        // Case 0x80086678 sets +0x62 to 0x5A (90) for type 5 and to 15 for any
                        // other type.
                        c.V1 = a.ReadU16(c.S0 + 0x2);
                        c.V0 = 0x5;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x5A;
                            c.V1 = 0x1F800000;
                            c.V1 = a.ReadU32(c.V1 + 0xA4);
                            c.V0 = 0xF;
                            a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                        }
                        else
                        {
                            c.V0 = 0x5A;
                            c.V1 = 0x1F800000;
                            c.V1 = a.ReadU32(c.V1 + 0xA4);
                            a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                        }
                        break;
                    case 0x80086698:
                        // Case 0x80086698 sets 15. Case 0x800866A8 changes nothing.
                        c.V1 = 0x1F800000;
                        c.V1 = a.ReadU32(c.V1 + 0xA4);
                        c.V0 = 0xF;
                        a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                        break;
                    case 0x800866A8:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Restores RA, S1 and S0 and releases the 32-byte frame.
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Case body for table address 0x80086554 of func_80086474. It needs that method's S0 and
        /// live 32-byte frame, because it ends by restoring RA, S1 and S0 from the frame and adding
        /// 32 to SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086554(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x1000;
            if (c.V0 != 0)
            {
                c.V1 = a.ReadU32(c.S0 + 0xF0);
                c.V0 = a.ReadU16(c.V1 + 0xA);
                c.V0 = c.V0 | 0x40;
                a.WriteU16(c.V1 + 0xA, (ushort)c.V0);
            }
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.V0 = a.ReadU32(c.V0 + 0x0);
            if (c.V0 != 0)
            {
                c.A0 = 0;
                c.RA = 0x800865AC;
                func_800482FC(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Case body for table address 0x800865B4, with the same frame and S0 preconditions as
        /// func_80086554.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800865B4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.V0 = a.ReadU32(c.V0 + 0x0);
            if (c.V0 != 0)
            {
                c.A0 = 1;
                c.RA = 0x800865E0;
                func_800482FC(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Case body for table address 0x800865E8. Besides the frame and S0, it needs S1 to still
        /// hold the object's type record for the byte copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800865E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = a.ReadU32(c.V0 + 0x70);
            c.V0 = a.ReadU32(c.V1 + 0x0);
            if (c.V0 != 0)
            {
                c.A0 = a.ReadU32(c.V1 + 0x4);
                c.RA = 0x80086618;
                func_8003BAF0(c, m);
            }
            c.V0 = a.ReadU16(c.S0);
            c.V0 = c.V0 & 0x80;
            if (c.V0 == 0)
            {
                c.A0 = 0x800E0000;
            }
            else
            {
                c.A0 = 0x800E0000;
                c.V0 = a.ReadU8(c.S1 + 0xD);
                c.A0 = c.A0 - 0x740;
                a.WriteU8(c.A0 + 0x10, (byte)c.V0);
                c.V0 = a.ReadU8(c.S1 + 0xE);
                a.WriteU8(c.A0 + 0x11, (byte)c.V0);
                c.V0 = a.ReadU8(c.S1 + 0xF);
                c.A1 = c.S0 + 0x104;
                a.WriteU8(c.A0 + 0x12, (byte)c.V0);
                c.V0 = a.ReadU32(c.A0 + 0x10);
                c.A2 = c.S0 + 0x10C;
                a.WriteU32(c.A0 + 0x14, c.V0);
                c.RA = 0x80086660;
                func_8002BF28(c, m);
                a.WriteU32(c.S0 + 0x100, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Case body for table address 0x80086668. It sets the block's halfword +0x62 to 1 and
        /// releases func_80086474's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086668(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32(c.V1 + 0xA4);
            c.V0 = 0x1;
            a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Case body for table address 0x80086678. It reads the type from S0's +2, sets +0x62 to 90
        /// for type 5 or to 15 otherwise, then releases func_80086474's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086678(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU16(c.S0 + 0x2);
            c.V0 = 0x5;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x5A;
                c.V1 = 0x1F800000;
                c.V1 = a.ReadU32(c.V1 + 0xA4);
                c.V0 = 0xF;
                a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            }
            else
            {
                c.V0 = 0x5A;
                c.V1 = 0x1F800000;
                c.V1 = a.ReadU32(c.V1 + 0xA4);
                a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;
        }
    }
}
