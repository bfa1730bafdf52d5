/*
 * Sets up, updates and tears down state hung off one shared object O, reached as the word at
 * offset 144 of a block P whose address is the word at 528482304 + 164; the byte at offset 6 of
 * the record P+12 points to acts as a mode value that chooses branches throughout. func_80084080
 * clears O's flag word, looks up a 12-byte entry keyed by that mode and fills the sub-block at
 * O+976. func_8008420C turns the flag byte at offset 92 of another record into bits 0 and 2 of O's
 * first word. A rising bit 0 runs func_800845B4, which builds a handle at O+1060 and passes O to
 * func_80084704. A falling bit 0, or func_8008455C, marks that handle and clears it. The
 * func_80084614-family bodies repeat the switch cases of func_800845B4 and use its stack frame and
 * S0/S1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {

        /// <summary>
        /// Sets bit 4 in the word at offset 4 of the record O+144 points to, calls func_8003C3F4
        /// with O+36 and then func_80057104 with O's first word, and finally zeroes byte 91 of a
        /// record reached from GP+1384. RA and S0 are saved in a 24-byte frame because both calls
        /// overwrite them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083FF0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            // V0 becomes P. This double load starts most methods here, and O is read from P+144 on
            // the next lines.
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.V1 = mem.ReadU32(c.S0 + 144);
            c.V0 = mem.ReadU32(c.V1 + 4);
            c.A0 = c.S0 + 36;
            // ORing with 16 sets only bit 4 and leaves the other bits of that word unchanged.
            c.V0 = c.V0 | 16;
            mem.WriteU32(c.V1 + 4, c.V0);
            c.RA = 0x80084028;
            func_8003C3F4(c, m);
            c.A0 = mem.ReadU32(c.S0);
            c.RA = 0x80084034;
            func_80057104(c, m);
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.V0 + 1328);
            // The chain from GP+1384 through offset 1328 is followed only when that word is
            // nonzero, so a missing object skips the byte write instead of dereferencing zero.
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.V0 + 116);
                c.V0 = mem.ReadU32(c.V0 + 96);
                mem.WriteU8(c.V0 + 91, 0);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Stores the constant 1 in the word at GP+1952. It needs no frame because it makes no
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084070(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 1;
            mem.WriteU32(c.GP + 1952, c.V0);
        }

        /// <summary>
        /// Initialises O for the current mode. It clears O's flag word and the flag byte
        /// func_8008420C reads, looks up the 12-byte table entry whose first halfword equals the
        /// mode and fills fields of the sub-block at O+976 from it. S2 keeps the mode across every
        /// call, and S1 keeps O and later O+976.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084080(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            c.A0 = 1;
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S1 = mem.ReadU32(c.V0 + 144);
            c.A1 = c.A0;
            c.RA = 0x800840AC;
            // Both A0 and A1 are 1 for this call. Mode and O are re-read or held in saved
            // registers afterwards because the call may change temporaries.
            func_80046D74(c, m);
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.S2 = mem.ReadU8(c.V0 + 6);
            c.V0 = 2;
            // Only mode 2 calls func_800847BC with O, and it does so before O's flag word is
            // cleared.
            if (c.S2 == c.V0)
            {
                c.A0 = c.S1;
                c.RA = 0x800840D8;
                func_800847BC(c, m);
            }
            c.V0 = mem.ReadU32(c.GP + 1388);
            // Zeroing O's first word drops the bits 0 and 2 that func_8008420C sets, so the next
            // update starts from a cleared state.
            mem.WriteU32(c.S1, 0);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V1 = 2148401152U;
            c.V0 = mem.ReadU32(c.V0 + 96);
            c.S0 = c.V1 - 2060;
            // This is the flag byte at offset 92 that func_8008420C tests. Clearing it here keeps
            // the next update from setting O's bits again right away.
            mem.WriteU8(c.V0 + 92, 0);
            // The signed key of the first entry at 2148401152 - 2060 is checked before the loop,
            // so a match there leaves S0 on that entry without iterating.
            c.V0 = (uint)(short)mem.ReadU16(c.V1 - 2060);
            if (c.V0 == c.S2)
            {
                c.S1 = c.S1 + 976;
            }
            else
            {
                c.S1 = c.S1 + 976;
                c.V1 = uint.MaxValue;
                c.V0 = (uint)(short)mem.ReadU16(c.S0);
                // Entries are 12 bytes apart. The scan stops on a key equal to the mode or on a
                // key of -1, since uint.MaxValue is how a sign-extended 0xFFFF reads. With no
                // match, S0 is left on the -1 entry and its fields are used. Example: keys 0, 2,
                // -1 with mode 2 stop at base + 12. Interrupts are polled on each pass.
                do
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 == c.V1)
                    {
                        break;
                    }
                    c.S0 = c.S0 + 12;
                    c.V0 = (uint)(short)mem.ReadU16(c.S0);
                } while (c.V0 != c.S2);
            }
            // The signed halfword at entry+2 goes to func_800A8648. Its result's word at offset 36
            // is the base of an array of 12-byte records used by the next two lookups.
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 2);
            c.RA = 0x80084138;
            func_800A8648(c, m);
            c.A0 = mem.ReadU16(c.S0 + 4);
            // (i << 1) + i, then << 2, is 12 * i. For an index of 5 at entry+4, word 4 of the
            // record at base + 60 goes to O+976+40. The index at entry+6 fills O+976+44 the same
            // way.
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.A0 = mem.ReadU32(c.V0 + 36);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V0 = mem.ReadU32(c.V1 + 4);
            mem.WriteU32(c.S1 + 40, c.V0);
            c.V1 = mem.ReadU16(c.S0 + 6);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = mem.ReadU32(c.V0 + 4);
            mem.WriteU32(c.S1 + 44, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 8);
            // Bytes 54 and 55 of the sub-block are both set to 4. Halfword 56 is 3, but mode 1
            // overwrites it with 11 below.
            c.V0 = 4;
            mem.WriteU8(c.S1 + 54, (byte)c.V0);
            mem.WriteU8(c.S1 + 55, (byte)c.V0);
            c.V0 = 3;
            mem.WriteU16(c.S1 + 56, (ushort)c.V0);
            c.V0 = 1;
            // Both branches store the entry's word from offset 8 at +60. They differ only in
            // whether halfword 56 is changed to 11.
            if (c.S2 != c.V0)
            {
                mem.WriteU32(c.S1 + 60, c.V1);
            }
            else
            {
                mem.WriteU32(c.S1 + 60, c.V1);
                c.V0 = 11;
                mem.WriteU16(c.S1 + 56, (ushort)c.V0);
            }
            c.V1 = 528482304U;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = mem.ReadU32(c.V1 + 60);
            c.V0 = mem.ReadU32(c.V0 + 144);
            // +64 gets the address 76 bytes into the object found through P+60 and its offset 144,
            // and +68 gets the P+60 word itself.
            c.V0 = c.V0 + 76;
            mem.WriteU32(c.S1 + 64, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 60);
            // +80 points into a table of words at 2148401152 - 2080, indexed by mode. For mode 2
            // that is base - 2080 + 8.
            c.V1 = c.S2 << 2;
            c.V0 = 2148401152U;
            c.V0 = c.V0 - 2080;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S1 + 76, 0);
            mem.WriteU32(c.S1 + 80, c.V1);
            mem.WriteU32(c.S1 + 68, c.A0);
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Per-update step that copies the flag byte at offset 92 into bits 0 and 2 of O's first
        /// word and reacts to changes of bit 0. It then runs func_8008534C or adjusts halfword
        /// 1032, and in mode 1 it may also call func_8005E104 and raise two bytes of another
        /// object. Two flags pick among three ways of writing O's word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008420C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            bool setFlag4 = false;
            bool skipStore = false;
            c.V0 = mem.ReadU32(c.GP + 1388);
            c.A0 = 528482304U;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.S0 = mem.ReadU32(c.A0 + 144);
            c.V1 = mem.ReadU32(c.V0 + 96);
            // S2 keeps O's first word from before this update, so bit 0 can be compared before and
            // after to find rising and falling edges.
            c.S2 = mem.ReadU32(c.S0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 92);
            if (c.V0 == 0)
            {
                c.S1 = c.V1 + 92;
            }
            else
            {
                c.S1 = c.V1 + 92;
                c.V0 = mem.ReadU32(c.A0 + 12);
                c.V0 = mem.ReadU8(c.V0 + 6);
                c.V0 = c.V0 - 3;
                // Subtracting 3 and comparing unsigned against 2 is true only for modes 3 and 4.
                // Mode 2 wraps to 4294967295 and fails.
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU32(c.GP + 1384);
                    c.V0 = mem.ReadU32(c.V0 + 1328);
                    c.V0 = mem.ReadU32(c.V0 + 144);
                    c.V0 = mem.ReadU32(c.V0 + 464);
                    // In modes 3 and 4, the flag byte is cleared when the word at offset 464 of
                    // the object reached through GP+1384, 1328 and 144 is zero. This is re-checked
                    // on the next lines.
                    if (c.V0 == 0)
                    {
                        mem.WriteU8(c.V1 + 92, 0);
                    }
                }
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S1);
                c.V1 = mem.ReadU8(c.S1);
                // When the flag byte is now zero, whether it started so or was just cleared,
                // neither local flag is set, and bits 0 and 2 of O's word are cleared below.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 1;
                }
                else
                {
                    c.V0 = c.V1 & 1;
                    // Flag bit 0 sets O's bit 0. If the snapshot had bit 0 clear, this is a rising
                    // edge and func_800845B4 builds the handle at O+1060.
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.S0);
                        c.V0 = c.V0 | 1;
                        mem.WriteU32(c.S0, c.V0);
                        c.V0 = c.S2 & 1;
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S0;
                            c.RA = 0x800842D4;
                            func_800845B4(c, m);
                        }
                    }
                    c.V0 = mem.ReadU8(c.S1);
                    c.V0 = c.V0 & 4;
                    // Without flag bit 2 the store below is skipped, so O's bit 2 keeps its old
                    // value. With it, O's word is re-read and bit 2 is ORed in.
                    if (c.V0 == 0)
                    {
                        skipStore = true;
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.S0);
                        c.V0 = c.V0 | 4;
                        setFlag4 = true;
                    }
                }
            }
            if (!skipStore)
            {
                if (!setFlag4)
                {
                    c.V0 = mem.ReadU32(c.S0);
                    // 4294967290 is ~5, so the AND clears bits 0 and 2 and keeps the rest.
                    c.V1 = 4294967290U;
                    c.V0 = c.V0 & c.V1;
                }
                mem.WriteU32(c.S0, c.V0);
            }
            // A set snapshot bit 0 with a now clear bit 0 is a falling edge. The handle at O+1060,
            // if any, gets bit 3 set and bit 0 cleared in its word at 28, and O+1060 is zeroed,
            // the same steps as func_8008455C.
            c.V0 = c.S2 & 1;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.S0);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = mem.ReadU32(c.S0 + 1060);
                    if (c.V1 != 0)
                    {
                        c.V0 = mem.ReadU32(c.V1 + 28);
                        c.V0 = c.V0 | 8;
                        mem.WriteU32(c.V1 + 28, c.V0);
                        c.A0 = mem.ReadU32(c.S0 + 1060);
                        c.V0 = mem.ReadU32(c.A0 + 28);
                        c.V1 = 4294967294U;
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU32(c.A0 + 28, c.V0);
                        mem.WriteU32(c.S0 + 1060, 0);
                    }
                }
            }
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = c.V0 & 4;
            // With bit 2 set, func_8008534C gets P and the sub-block O+976 that func_80084080
            // filled. Otherwise halfword 1032 gets bit 0 set and bit 2 cleared, because 65531 is
            // ~4 in 16 bits.
            if (c.V0 != 0)
            {
                c.A0 = 528482304U;
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.A1 = c.S0 + 976;
                c.RA = 0x80084384;
                func_8008534C(c, m);
            }
            else
            {
                c.V0 = mem.ReadU16(c.S0 + 1032);
                c.V0 = c.V0 | 1;
                c.V0 = c.V0 & 65531;
                mem.WriteU16(c.S0 + 1032, (ushort)c.V0);
            }
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU8(c.V0 + 6);
            c.V0 = 1;
            // The rest runs only in mode 1, and only when the word at offset 12 of the GP+1384
            // object is also 1.
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.V0 + 12);
                if (c.V0 != c.V1)
                {
                    c.V1 = 2148466688U;
                }
                else
                {
                    c.V1 = 2148466688U;
                    c.V0 = mem.ReadU32(c.V1 - 4580);
                    c.V0 = c.V0 & 7;
                    // func_8005E104 is called with a signed halfword, 16 and 0, but only when the
                    // low 3 bits of the word at 2148466688 - 4580 and the low 5 bits of the word 8
                    // bytes later are all zero.
                    if (c.V0 != 0)
                    {
                        c.V1 = c.V1 - 4580;
                    }
                    else
                    {
                        c.V1 = c.V1 - 4580;
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        c.V0 = c.V0 & 31;
                        if (c.V0 != 0)
                        {
                            c.V0 = 2148401152U;
                        }
                        else
                        {
                            c.V0 = 2148401152U;
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 - 3232);
                            c.A1 = 16;
                            c.A2 = 0;
                            c.RA = 0x80084414;
                            func_8005E104(c, m);
                        }
                    }
                    c.A1 = mem.ReadU32(c.GP + 1384);
                    c.V1 = 2148401152U;
                    c.A0 = mem.ReadU32(c.A1 + 12);
                    c.V1 = c.V1 - 3324;
                    // ((x << 1) + x) << 4 is 48 * x. With x = 1, as this branch requires, the
                    // signed halfword read is at table base 2148401152 - 3324 + 48 + 44.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 44);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.A1 + c.V0;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 128);
                    // That halfword k selects the signed halfword at G + 4k + 128. Only a positive
                    // value lets the two bytes below be raised.
                    if ((int)c.V0 <= 0)
                    {
                        c.V1 = 2148401152U;
                    }
                    else
                    {
                        c.V1 = 2148401152U;
                        c.V0 = 2148466688U;
                        c.V0 = mem.ReadU32(c.V0 - 4576);
                        c.V1 = c.V1 + 4576;
                        c.V0 = c.V0 & 63;
                        // The low 6 bits of the word at 2148466688 - 4576, times 256, give the
                        // byte offset into the halfwords at 2148401152 + 4576. For example, bits
                        // equal to 2 give offset 512.
                        c.V0 = c.V0 << 8;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU16(c.V0);
                        c.V1 = mem.ReadU32(c.A1 + 1328);
                        c.V0 = c.V0 << 16;
                        // Shifting left 16 and then arithmetically right gives the signed value
                        // and its sign mask. XOR with the mask and subtracting it gives the
                        // absolute value, so -320 becomes 320.
                        c.A0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.A1 = mem.ReadU32(c.V1 + 144);
                        c.V1 = c.A0 ^ c.V0;
                        c.A2 = mem.ReadU32(c.A1 + 20);
                        c.A0 = c.V1 - c.V0;
                        c.V1 = mem.ReadU8(c.A2 + 16);
                        // Byte 16 of the record at offset 20 gains abs >> 5 and byte 17 gains abs
                        // >> 7, so 320 adds 10 and 2. Sums of 256 or more are stored as 255
                        // instead of wrapping.
                        c.V0 = (uint)((int)c.A0 >> 5);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 255;
                        }
                        mem.WriteU8(c.A2 + 16, (byte)c.V1);
                        c.A2 = mem.ReadU32(c.A1 + 20);
                        c.V0 = mem.ReadU8(c.A2 + 17);
                        c.V1 = (uint)((int)c.A0 >> 7);
                        c.V1 = c.V0 + c.V1;
                        c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 255;
                        }
                        mem.WriteU8(c.A2 + 17, (byte)c.V1);
                        c.V0 = mem.ReadU32(c.A1 + 20);
                        // Byte 18 of the same record is zeroed after the two additions.
                        mem.WriteU8(c.V0 + 18, 0);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls func_80084704 with O when the handle at O+1060 is nonzero, then calls
        /// func_80084818 with O in mode 2. The mode is read into S1 first, because the call would
        /// overwrite temporaries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800844FC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU32(c.S0 + 1060);
            c.S1 = mem.ReadU8(c.V0 + 6);
            if (c.V1 == 0)
            {
                c.V0 = 2;
            }
            else
            {
                c.V0 = 2;
                c.A0 = c.S0;
                c.RA = 0x80084534;
                func_80084704(c, m);
                c.V0 = 2;
            }
            if (c.S1 == c.V0)
            {
                c.A0 = c.S0;
                c.RA = 0x80084548;
                func_80084818(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Releases the handle at O+1060 if one exists: bit 3 of its word at 28 is set, bit 0 is
        /// cleared (4294967294 is ~1) and O+1060 is zeroed. With no handle it does nothing, so
        /// calling it twice is harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008455C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A1 = mem.ReadU32(c.V0 + 144);
            c.V1 = mem.ReadU32(c.A1 + 1060);
            if (c.V1 != 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 28);
                c.V0 = c.V0 | 8;
                mem.WriteU32(c.V1 + 28, c.V0);
                c.A0 = mem.ReadU32(c.A1 + 1060);
                c.V0 = mem.ReadU32(c.A0 + 28);
                c.V1 = 4294967294U;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 28, c.V0);
                mem.WriteU32(c.A1 + 1060, 0);
            }
        }

        /// <summary>
        /// Builds the handle at O+1060 for O in A0. A per-mode case calls func_800A8648 with a case
        /// constant and loads A2 and A3. A common tail fills the descriptor at 2148401152 - 1988,
        /// calls func_8002BF28, stores its result at O+1060 and passes O to func_80084704.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800845B4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            // O is kept in S1 because A0 is reused as the argument and result of func_800A8648.
            c.S1 = c.A0;
            c.A0 = 0;
            c.V0 = 528482304U;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A3 = c.A0;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU8(c.V0 + 6);
            c.S0 = 5;
            // S0 starts at 5. A mode of 5 or more skips the table and keeps that value.
            c.V0 = (uint)(c.V1 < c.S0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A2 = c.A0;
            }
            else
            {
                c.A2 = c.A0;
                c.V0 = 2148270080U;
                c.V0 = c.V0 + 26552;
                // The mode times 4 indexes a table of words at 2148270080 + 26552. The word read
                // is matched against the five case values below.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                uint target = c.V0;
                switch (target)
                {
                    case 0x80084614:
                        c.A0 = 54;
                        c.RA = 0x8008461C;
                        func_800A8648(c, m);
                        c.A0 = c.V0;
                        c.A3 = 63;
                        c.A2 = 5177344U;
                        c.A2 = c.A2 | 20303;
                        c.V0 = mem.ReadU32(c.GP + 1384);
                        c.V0 = mem.ReadU32(c.V0 + 1652);
                        c.V1 = 524288;
                        c.V0 = c.V0 & c.V1;
                        // 524288 is bit 19. When that bit is set in the word at offset 1652 of the
                        // GP+1384 object, S0 becomes 1 instead of 5, and that value goes into the
                        // descriptor's first word.
                        if (c.V0 == 0)
                        {
                            c.S0 = 5;
                        }
                        else
                        {
                            c.S0 = 5;
                            c.S0 = 1;
                        }
                        break;
                    case 0x80084650:
                        c.A0 = 43;
                        c.RA = 0x80084658;
                        func_800A8648(c, m);
                        c.A0 = c.V0;
                        c.A3 = 63;
                        c.A2 = 24415;
                        break;
                    case 0x80084668:
                        c.A0 = 51;
                        c.RA = 0x80084670;
                        func_800A8648(c, m);
                        c.A0 = c.V0;
                        c.A3 = 6225920U;
                        c.A2 = 4128768U;
                        c.A2 = c.A2 | 63;
                        break;
                    case 0x80084684:
                        c.A0 = 42;
                        c.RA = 0x8008468C;
                        func_800A8648(c, m);
                        c.A0 = c.V0;
                        c.A3 = 15728640U;
                        c.A3 = c.A3 | 8192;
                        c.A2 = 6225920U;
                        break;
                    // Setting S0 to 0 makes the tail skip all descriptor setup, so no handle is
                    // created for this case.
                    case 0x800846A0:
                        c.S0 = 0;
                        break;
                    // A table value that matches no case goes to Dispatcher.Call, and this method
                    // returns right after.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            if (c.S0 == 0)
            {
                c.A1 = 2148401152U;
            }
            else
            {
                c.A1 = 2148401152U;
                // A0 holds func_800A8648's result. Words 4 and 16 of the record at its offset 36
                // are copied to O+884 and O+888.
                c.V1 = mem.ReadU32(c.A0 + 36);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.S1 + 884, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.A0 = c.A1 - 1988;
                mem.WriteU32(c.S1 + 888, c.V0);
                // The descriptor gets S0 as word 0, A3 at +16 and A2 at +20, and is passed in A0.
                // The two other arguments are O+876 in A1 and O+868 in A2.
                mem.WriteU32(c.A1 - 1988, c.S0);
                c.A1 = c.S1 + 876;
                mem.WriteU32(c.A0 + 20, c.A2);
                c.A2 = c.S1 + 868;
                mem.WriteU32(c.A0 + 16, c.A3);
                c.RA = 0x800846E4;
                func_8002BF28(c, m);
                c.A0 = c.S1;
                // func_8002BF28's result is the handle that func_8008420C and func_8008455C later
                // release from O+1060.
                mem.WriteU32(c.A0 + 1060, c.V0);
                c.RA = 0x800846F0;
                func_80084704(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Same as the first switch case plus the common tail of func_800845B4. It relies on that
        /// method's 32-byte frame for the RA, S1 and S0 it restores and pops, and on S1 holding O.
        /// It sets S0 itself, to 1 or 5 from bit 19.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084614(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 54;
            c.RA = 0x8008461C;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A3 = 63;
            c.A2 = 5177344U;
            c.A2 = c.A2 | 20303;
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.V0 + 1652);
            c.V1 = 524288;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.S0 = 5;
            }
            else
            {
                c.S0 = 5;
                c.S0 = 1;
            }
            if (c.S0 == 0)
            {
                c.A1 = 2148401152U;
            }
            else
            {
                c.A1 = 2148401152U;
                c.V1 = mem.ReadU32(c.A0 + 36);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.S1 + 884, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.A0 = c.A1 - 1988;
                mem.WriteU32(c.S1 + 888, c.V0);
                mem.WriteU32(c.A1 - 1988, c.S0);
                c.A1 = c.S1 + 876;
                mem.WriteU32(c.A0 + 20, c.A2);
                c.A2 = c.S1 + 868;
                mem.WriteU32(c.A0 + 16, c.A3);
                c.RA = 0x800846E4;
                func_8002BF28(c, m);
                c.A0 = c.S1;
                mem.WriteU32(c.A0 + 1060, c.V0);
                c.RA = 0x800846F0;
                func_80084704(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Same as another case of func_800845B4 plus its tail. S0, S1 and the 32-byte frame must
        /// already be set as that method sets them, and a zero S0 skips building the handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084650(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 43;
            c.RA = 0x80084658;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A3 = 63;
            c.A2 = 24415;
            if (c.S0 == 0)
            {
                c.A1 = 2148401152U;
            }
            else
            {
                c.A1 = 2148401152U;
                c.V1 = mem.ReadU32(c.A0 + 36);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.S1 + 884, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.A0 = c.A1 - 1988;
                mem.WriteU32(c.S1 + 888, c.V0);
                mem.WriteU32(c.A1 - 1988, c.S0);
                c.A1 = c.S1 + 876;
                mem.WriteU32(c.A0 + 20, c.A2);
                c.A2 = c.S1 + 868;
                mem.WriteU32(c.A0 + 16, c.A3);
                c.RA = 0x800846E4;
                func_8002BF28(c, m);
                c.A0 = c.S1;
                mem.WriteU32(c.A0 + 1060, c.V0);
                c.RA = 0x800846F0;
                func_80084704(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Same pattern with case constant 51 and its own A2 and A3 values. It depends on the
        /// caller's S0, S1 and frame in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084668(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 51;
            c.RA = 0x80084670;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A3 = 6225920U;
            c.A2 = 4128768U;
            c.A2 = c.A2 | 63;
            if (c.S0 == 0)
            {
                c.A1 = 2148401152U;
            }
            else
            {
                c.A1 = 2148401152U;
                c.V1 = mem.ReadU32(c.A0 + 36);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.S1 + 884, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.A0 = c.A1 - 1988;
                mem.WriteU32(c.S1 + 888, c.V0);
                mem.WriteU32(c.A1 - 1988, c.S0);
                c.A1 = c.S1 + 876;
                mem.WriteU32(c.A0 + 20, c.A2);
                c.A2 = c.S1 + 868;
                mem.WriteU32(c.A0 + 16, c.A3);
                c.RA = 0x800846E4;
                func_8002BF28(c, m);
                c.A0 = c.S1;
                mem.WriteU32(c.A0 + 1060, c.V0);
                c.RA = 0x800846F0;
                func_80084704(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Same pattern with case constant 42. It depends on the caller's S0, S1 and 32-byte frame
        /// in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80084684(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 42;
            c.RA = 0x8008468C;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A3 = 15728640U;
            c.A3 = c.A3 | 8192;
            c.A2 = 6225920U;
            if (c.S0 == 0)
            {
                c.A1 = 2148401152U;
            }
            else
            {
                c.A1 = 2148401152U;
                c.V1 = mem.ReadU32(c.A0 + 36);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.S1 + 884, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 16);
                c.A0 = c.A1 - 1988;
                mem.WriteU32(c.S1 + 888, c.V0);
                mem.WriteU32(c.A1 - 1988, c.S0);
                c.A1 = c.S1 + 876;
                mem.WriteU32(c.A0 + 20, c.A2);
                c.A2 = c.S1 + 868;
                mem.WriteU32(c.A0 + 16, c.A3);
                c.RA = 0x800846E4;
                func_8002BF28(c, m);
                c.A0 = c.S1;
                mem.WriteU32(c.A0 + 1060, c.V0);
                c.RA = 0x800846F0;
                func_80084704(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

    }
}
