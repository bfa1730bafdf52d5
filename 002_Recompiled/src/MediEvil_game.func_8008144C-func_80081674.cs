/*
 * Three routines share a table of 48-byte entries and a structure reached through the pointer at
 * offset 164 of a fixed address. func_8008144C runs only when func_8006CBB8 returns nonzero. It
 * then walks a linked list for a kind-13 node in a preferred state, hands that node to
 * func_80047F60 and a fixed series of calls, and may call func_8005E104 depending on a flag in the
 * current table entry. func_800815B4 first runs func_80081674 on an object, then builds a
 * parameter block and a three-halfword vector on its stack and stores the result of func_80057190
 * in the object. func_80081674 points the object at its table entry, passes any old record array
 * to func_800827E8, and allocates and fills a new array of 68-byte records.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008144C(CpuContext c, IMemory m) 
        {
            var a = (PSMemory)m;
            // V0 is the record pointer kept at GP+1384; its word at offset 12, read next, indexes
            // the 48-byte table.
            c.V0 = a.ReadU32(c.GP + 1384);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.S0 = 0;
            // Index times 48 as ((i<<1)+i)<<4, so index 2 lands 96 bytes past the base
            // 2148401152-3324; S1 keeps this entry address for the flag test after the search.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 4;
            c.V0 = 2148401152;
            c.V0 = c.V0 - 3324;
            c.S1 = c.V1 + c.V0;
            c.RA = 0x80081484;
            // The list search runs only when this call leaves a nonzero V0; otherwise the saved
            // registers are restored and nothing else changes.
            func_8006CBB8(c, m);
            if (c.V0 != 0) {
                c.V0 = 528482304;
                c.V0 = a.ReadU32(c.V0 + 164);
                // The list head sits at offset 60 of the shared structure; nodes link through
                // offset 4, and a zero link ends the walk.
                c.A0 = a.ReadU32(c.V0 + 60);
                while (c.A0 != 0) {
                    c.V0 = a.ReadU32(c.A0 + 12);
                    // Only nodes whose descriptor, the pointer at offset 12, has halfword 13 at
                    // its offset 4 are candidates.
                    c.V1 = a.ReadU16(c.V0 + 4);
                    c.V0 = 13;
                    if (c.V1 != c.V0) {
                        c.V0 = 2;
                    }
                    else {
                        c.V0 = 2;
                        // The state byte at offset 92 is sign-extended; state 2 picks the node at
                        // once and ends the walk.
                        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
                        if (c.V1 == c.V0) {
                            c.A1 = 6;
                            c.S0 = c.A0;
                            break;
                        }
                        c.A1 = 6;
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // States 6 and 5 compete for S0: a 6 replaces a chosen 5, a 5 replaces any
                        // chosen node not in state 6, and other states are ignored. For states
                        // 5,6,5 in list order the 6 is kept; for 5,5 the later node wins; for 6,6
                        // the earlier one stays.
                        if (c.V1 != c.A1) {
                            c.V0 = 5;
                            if (c.V1 == c.V0) {
                                if (c.S0 == 0) {
                                    c.S0 = c.A0;
                                }
                                else {
                                    c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 92);
                                    if (c.V0 != c.A1) {
                                        c.S0 = c.A0;
                                    }
                                }
                            }
                        }
                        else {
                            c.V0 = 5;
                            if (c.S0 == 0) {
                                c.S0 = c.A0;
                            }
                            else {
                                c.V1 = (uint)(sbyte)a.ReadU8(c.S0 + 92);
                                if (c.V1 == c.V0) {
                                    c.S0 = c.A0;
                                }
                            }
                        }
                    }
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.A0 + 4);
                }
                // With no node chosen, the routine just restores registers and returns.
                if (c.S0 != 0) {
                    c.A0 = c.S0;
                    c.RA = 0x8008153C;
                    func_80047F60(c, m);
                    c.A0 = 3;
                    c.A1 = 1;
                    c.RA = 0x80081548;
                    func_80046D74(c, m);
                    c.V0 = 528482304;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V1 = a.ReadU32(c.GP + 1384);
                    c.A0 = a.ReadU32(c.V0 + 144);
                    // Copies byte 1624 of the GP+1384 record into byte 14 of the object pointed to
                    // from offset 144 of the shared structure.
                    c.V0 = a.ReadU8(c.V1 + 1624);
                    a.WriteU8(c.A0 + 14, (byte)(c.V0));
                    c.RA = 0x80081564;
                    func_80047F98(c, m);
                    c.V0 = a.ReadU32(c.GP + 1384);
                    c.V0 = a.ReadU32(c.V0 + 1328);
                    c.V0 = a.ReadU32(c.V0 + 144);
                    // Clears word 464 of the object reached through offset 1328 of the GP+1384
                    // record and then that object's offset 144.
                    a.WriteU32(c.V0 + 464, 0);
                    // Bit value 8 in the saved table entry's first word decides whether
                    // func_8005E104 runs, with the entry's signed halfword at offset 44, then 1
                    // and 0.
                    c.V0 = a.ReadU32(c.S1);
                    c.V0 = c.V0 & 8;
                    if (c.V0 == 0) {
                        c.A1 = 1;
                    }
                    else {
                        c.A1 = 1;
                        c.A0 = (uint)(short)a.ReadU16(c.S1 + 44);
                        c.A2 = 0;
                        c.RA = 0x800815A0;
                        func_8005E104(c, m);
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }
        
        /// <summary>
        /// Takes the object in A0 and keeps it in S0 across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800815B4(CpuContext c, IMemory m) 
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 64;
            a.WriteU32(c.SP + 56, c.S0);
            a.WriteU32(c.SP + 60, c.RA);
            c.S0 = c.A0;
            c.RA = 0x800815C8;
            // A0 still holds the object, so func_80081674 sets it up before offsets 60 and 68 are
            // written here.
            func_80081674(c, m);
            c.V1 = 1;
            // Stack bytes 24 to 51 form the parameter block for func_80057190: bytes 8,1,18,1 at
            // 24–27, halfwords 10,128,10 at 28–32 and 64,164,64 at 36–40, word 12288 at 44, and at
            // 48 the word at offset 17540 of the GP+1984 record.
            a.WriteU8(c.SP + 25, (byte)(c.V1));
            a.WriteU8(c.SP + 27, (byte)(c.V1));
            c.V1 = 10;
            a.WriteU16(c.SP + 28, (ushort)(c.V1));
            a.WriteU16(c.SP + 32, (ushort)(c.V1));
            c.V1 = a.ReadU32(c.GP + 1984);
            c.V0 = 8;
            a.WriteU8(c.SP + 24, (byte)(c.V0));
            c.V0 = 18;
            a.WriteU8(c.SP + 26, (byte)(c.V0));
            c.V0 = 128;
            a.WriteU16(c.SP + 30, (ushort)(c.V0));
            c.V0 = 12288;
            a.WriteU32(c.SP + 44, c.V0);
            c.V0 = 164;
            c.A0 = a.ReadU32(c.V1 + 17540);
            c.V1 = 64;
            a.WriteU16(c.SP + 36, (ushort)(c.V1));
            a.WriteU16(c.SP + 38, (ushort)(c.V0));
            a.WriteU16(c.SP + 40, (ushort)(c.V1));
            a.WriteU32(c.SP + 48, c.A0);
            c.RA = 0x80081624;
            func_800A43B8(c, m);
            // The mask keeps the low 12 bits, range 0 to 4095; a result of 4660 becomes 564.
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.RA = 0x80081630;
            func_800A43B8(c, m);
            c.A0 = c.SP + 24;
            c.V0 = c.V0 & 4095;
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            c.A2 = c.SP + 16;
            a.WriteU16(c.SP + 18, (ushort)(c.V0));
            // Stack 16 to 21 now hold two masked values and a zero, passed as A2; A1 and A3 both
            // point 36 bytes into the shared structure.
            a.WriteU16(c.SP + 20, (ushort)(0));
            c.A1 = c.A1 + 36;
            c.A3 = c.A1;
            c.RA = 0x80081658;
            func_80057190(c, m);
            // The object's offset 60 takes func_80057190's result, and offset 68 is set to 1.
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = 1;
            a.WriteU32(c.S0 + 68, c.V0);
            c.RA = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 64;
            return;
        }
        
        /// <summary>
        /// Expects the object in A0; S2 keeps it while S0, S1, S3 and S4 serve the record loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80081674(CpuContext c, IMemory m) 
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S4);
            a.WriteU32(c.SP + 28, c.S3);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            // The table index is the first word of the object at offset 144 of the shared
            // structure, scaled by 48 as in func_8008144C; the entry address is kept at object
            // offset 8.
            c.V0 = a.ReadU32(c.V0 + 144);
            c.V0 = a.ReadU32(c.V0);
            c.S2 = c.A0;
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 4;
            c.V0 = 2148401152;
            c.V0 = c.V0 - 3324;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S2 + 8, c.V1);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 & 1;
            // Bit 0 of the entry's first word picks the halfword pair copied into object offsets 2
            // and 4: 10/12 when set, 16/18 when clear.
            if (c.V0 != 0) {
                c.V0 = a.ReadU16(c.V1 + 10);
                a.WriteU16(c.S2 + 2, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.V1 + 12);
                a.WriteU16(c.S2 + 4, (ushort)(c.V0));
            }
            else {
                c.V0 = a.ReadU16(c.V1 + 16);
                c.V1 = a.ReadU32(c.S2 + 8);
                a.WriteU16(c.S2 + 2, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.V1 + 18);
                a.WriteU16(c.S2 + 4, (ushort)(c.V0));
            }
            // The old record count is read before the reset; if nonzero, func_800827E8 gets the
            // old array pointer at offset 64 and that count.
            c.V1 = a.ReadU16(c.S2 + 6);
            c.V0 = 1;
            a.WriteU16(c.S2, (ushort)(0));
            a.WriteU32(c.S2 + 12, 0);
            a.WriteU32(c.S2 + 16, 0);
            if (c.V1 == 0) {
                a.WriteU32(c.S2 + 68, c.V0);
            }
            else {
                a.WriteU32(c.S2 + 68, c.V0);
                c.A0 = a.ReadU32(c.S2 + 64);
                c.A1 = c.V1;
                c.RA = 0x80081730;
                func_800827E8(c, m);
            }
            // The new count is the entry's halfword at offset 32; the word at GP+1944 is cleared
            // even when the count is zero.
            c.V0 = a.ReadU32(c.S2 + 8);
            c.V0 = a.ReadU16(c.V0 + 32);
            a.WriteU32(c.GP + 1944, 0);
            a.WriteU16(c.S2 + 6, (ushort)(c.V0));
            c.V0 = c.V0 & 65535;
            if (c.V0 == 0) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                c.V0 = a.ReadU16(c.S2 + 6);
                c.S3 = c.A1;
                // 68 bytes per record as ((n<<4)+n)<<2, so 3 records ask func_800A403C for 204
                // bytes; the returned address goes to offset 64.
                c.A0 = c.V0 << 4;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 2;
                c.RA = 0x80081768;
                func_800A403C(c, m);
                c.V1 = a.ReadU16(c.S2 + 6);
                c.S1 = c.V0;
                if (c.V1 == 0) {
                    a.WriteU32(c.S2 + 64, c.S1);
                }
                else {
                    a.WriteU32(c.S2 + 64, c.S1);
                    c.V0 = 2148401152;
                    c.S4 = c.V0 - 7976;
                    // S1 walks record starts and S0 the word 64 bytes in, both stepping 68 per
                    // record; S4 is the base of a table of 20-byte rows.
                    c.S0 = c.S1 + 64;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.S2 + 8);
                        // The row index at entry offset 28 is scaled by 20 as ((i<<2)+i)<<2, so
                        // index 3 gives 60; the row's first halfword goes to record offset 0.
                        c.V1 = a.ReadU32(c.V0 + 28);
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S4;
                        c.V0 = a.ReadU16(c.V0);
                        a.WriteU16(c.S1, (ushort)(c.V0));
                        c.V0 = a.ReadU32(c.S2 + 8);
                        c.V0 = a.ReadU32(c.V0 + 28);
                        // S0-56 and S0-60 are record offsets 8 and 4, set to zero and to the row
                        // index.
                        a.WriteU32(c.S0 - 56, 0);
                        a.WriteU32(c.S0 - 60, c.V0);
                        c.V1 = c.V0;
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S4;
                        c.A0 = a.ReadU32(c.V0 + 16);
                        // A nonzero word at row offset 16 goes to func_80026408; the returned
                        // object is stored at record offset 64, gets bit value 8 in its word 4,
                        // and its offset 12 points at record offset 32. Otherwise record offset 64
                        // is zero.
                        if (c.A0 != 0) {
                            c.S3 = c.S3 + 1;
                            c.RA = 0x800817F0;
                            func_80026408(c, m);
                            a.WriteU32(c.S0, c.V0);
                            c.V1 = a.ReadU32(c.V0 + 4);
                            c.V1 = c.V1 | 8;
                            a.WriteU32(c.V0 + 4, c.V1);
                            c.V1 = a.ReadU32(c.S0);
                            c.V0 = c.S1 + 32;
                            a.WriteU32(c.V1 + 12, c.V0);
                        }
                        else {
                            a.WriteU32(c.S0, 0);
                            c.S3 = c.S3 + 1;
                        }
                        c.S0 = c.S0 + 68;
                        c.V0 = a.ReadU16(c.S2 + 6);
                        // A signed compare ends the loop once S3 reaches the count, so exactly
                        // that many records are filled.
                        c.V0 = ((int)c.S3 < (int)c.V0 ? 1u : 0u);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 + 68;
                    }
                    c.S1 = c.S1 + 68;
                }
            }
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
        
    }
}
