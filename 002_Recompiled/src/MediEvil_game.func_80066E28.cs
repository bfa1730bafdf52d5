/*
 * Starts a node record for the 16-bit id in A0 and returns its handle in V0, or 0xFFFFFFFF when
 * the id resolves to nothing or a unique start finds the entry already active. The id first
 * selects a 32-byte entry (S2) from a bank read through GP+508 or GP+512, with ids of 193 and up
 * remapped through a halfword table and ids 188 to 192 resolved through a jump table. A node (S1)
 * is then popped from a free stack at GP+1612, or evicted from the active list, and filled from
 * the entry, the A1 flags, the A2/A3 data and the fifth stack argument. Finally it is pushed onto
 * the front of the circular active list, and some entries trigger follow-up calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_game {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066E28(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // For the whole call, S3 holds the A1 flags, S5 holds A2, S7 holds A3 and S6 holds the fifth
    // argument from SP+72.
    c.SP -= 56u;
    a.WriteU32(c.SP + 28u, c.S3);
    c.S3 = c.A1;
    a.WriteU32(c.SP + 36u, c.S5);
    c.S5 = c.A2;
    a.WriteU32(c.SP + 44u, c.S7);
    c.S7 = c.A3;
    c.V1 = c.A0;
    c.A0 = c.V1 & 65535u;
    a.WriteU32(c.SP + 40u, c.S6);
    c.S6 = a.ReadU32(c.SP + 72u);
    c.V0 = (uint)((c.A0 < 193u) ? 1 : 0);
    a.WriteU32(c.SP + 48u, c.RA);
    a.WriteU32(c.SP + 32u, c.S4);
    a.WriteU32(c.SP + 24u, c.S2);
    a.WriteU32(c.SP + 20u, c.S1);
    if (c.V0 != 0u) {
        a.WriteU32(c.SP + 16u, c.S0);
    } else {
        a.WriteU32(c.SP + 16u, c.S0);
        // Ids of 193 and up are replaced by a halfword from a table indexed by id-193; id 195, for
        // example, reads base+4. V1 keeps this replacement for the range tests below.
        c.V1 = 2148466688u;
        c.V1 += 1348u;
        c.V0 = c.A0 - 193u;
        c.V0 <<= 1;
        c.V0 += c.V1;
        c.V1 = a.ReadU16(c.V0);
        c.A0 = c.V1 & 65535u;
    }
    c.V0 = (uint)((c.A0 < 188u) ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((c.A0 < 118u) ? 1 : 0);
    } else {
        c.V0 = (uint)((c.A0 < 118u) ? 1 : 0);
        // Ids 188 to 192 index a five-word table of code addresses. Anything else at or above 188
        // returns 0xFFFFFFFF.
        c.V1 = c.A0 - 188u;
        c.V0 = (uint)((c.V1 < 5u) ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 2148270080u;
            goto L_800672CC;
        }
        c.V0 = 2148270080u;
        c.V0 += 25380u;
        c.V1 <<= 2;
        c.V1 += c.V0;
        c.V0 = a.ReadU32(c.V1);
        uint _v0 = c.V0;
        // The first two targets use a fixed entry with the GP+508 bank. The next two use a fixed
        // entry with the GP+512 bank only if bit 0 of the entry's first word is set. The last
        // target refuses the start.
        if (_v0 <= 2147905236u) {
            if (_v0 == 2147905224u) {
                goto L_80066EC8;
            }
            if (_v0 == 2147905236u) {
                goto L_80066ED4;
            }
        } else {
            if (_v0 == 2147905248u) {
                goto L_80066EE0;
            }
            if (_v0 == 2147905260u) {
                goto L_80066EEC;
            }
            if (_v0 == 2147906252u) {
                goto L_800672CC;
            }
        }
        // Any other table value is handed to the dispatcher, and this method returns right after
        // it.
        Dispatcher.Call(c, m, c.V0);
        return;
        L_80066EC8:
        c.V0 = 2148466688u;
        c.S2 = c.V0 + 1764u;
        goto L_UseDefaultBank;
        L_80066ED4:
        c.V0 = 2148466688u;
        c.S2 = c.V0 + 1732u;
        goto L_UseDefaultBank;
        L_80066EE0:
        c.V0 = 2148466688u;
        c.S2 = c.V0 + 1764u;
        goto L_80066EF4;
        L_80066EEC:
        c.V0 = 2148466688u;
        c.S2 = c.V0 + 1732u;
        L_80066EF4:
        c.V0 = a.ReadU32(c.S2);
        c.V0 &= 1u;
        if (c.V0 == 0u) {
            c.V0 = c.S3 & 8192u;
            goto L_UseDefaultBank;
        }
        c.V0 = c.S3 & 8192u;
        c.S0 = a.ReadU32(c.GP + 512u);
        goto L_TestUnique;
    }
    if (c.V0 == 0u) {
        c.V1 -= 118u;
    } else {
        c.V1 -= 118u;
        // Ids below 118 take entry = (bank at GP+508)[+24] + id*32, so id 5 gives base+160.
        c.V0 = a.ReadU32(c.GP + 508u);
        c.S0 = c.V0;
        c.V1 = a.ReadU32(c.V0 + 24u);
        c.V0 = c.A0 << 5;
        c.S2 = c.V1 + c.V0;
        goto L_CheckUnique;
    }
    // Ids 118 to 187 index the GP+512 bank with V1-118. If bit 0 of the entry's first word is
    // clear, S0 falls back to the GP+508 bank while S2 keeps this entry. S0 only supplies the
    // halfword read at +8 later.
    c.A0 = a.ReadU32(c.GP + 512u);
    c.V0 = c.V1 & 65535u;
    c.V1 = a.ReadU32(c.A0 + 24u);
    c.V0 <<= 5;
    c.S2 = c.V1 + c.V0;
    c.V0 = a.ReadU32(c.S2);
    c.V0 &= 1u;
    if (c.V0 != 0u) {
        c.S0 = c.A0;
        goto L_CheckUnique;
    }
    c.S0 = c.A0;
    L_UseDefaultBank:
    c.S0 = a.ReadU32(c.GP + 508u);
    L_CheckUnique:
    c.V0 = c.S3 & 8192u;
    L_TestUnique:
    if (c.V0 == 0u) {
        c.V0 = 2148466688u;
    } else {
        c.V0 = 2148466688u;
        c.S1 = a.ReadU32(c.V0 - 3080u);
        c.V0 -= 3080u;
        if (c.S1 != c.V0) {
            c.V1 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S1 + 16u);
                if (c.V0 == c.S2) {
                    goto L_800672CC;
                }
                c.S1 = a.ReadU32(c.S1);
            } while (c.S1 != c.V1);
        }
    }
    // S4 takes the fifth argument only when that argument is nonzero and flag 0x20 is clear;
    // otherwise it takes entry byte 9.
    if (c.S6 == 0u) {
        c.V0 = c.S3 & 32u;
    } else {
        c.V0 = c.S3 & 32u;
        if (c.V0 == 0u) {
            c.S4 = c.S6;
            goto L_AllocateVoice;
        }
        c.S4 = c.S6;
    }
    c.S4 = a.ReadU8(c.S2 + 9u);
    L_AllocateVoice:
    c.V1 = a.ReadU32(c.GP + 1612u);
    c.V0 = 2148466688u;
    c.V0 += 1572u;
    c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = c.V1 - 4u;
    } else {
        c.V0 = c.V1 - 4u;
        // With no free node, the active node with the smallest halfword at +50 below 65534 is
        // chosen, so priorities 65534 and 65535 are never evicted. If none qualifies, the
        // sentinel's first node is used.
        c.A1 = 0u;
        c.V0 = 2148466688u;
        c.S1 = a.ReadU32(c.V0 - 3080u);
        c.V0 -= 3080u;
        if (c.S1 == c.V0) {
            c.A0 = 65534u;
        } else {
            c.A0 = 65534u;
            c.A2 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU16(c.S1 + 50u);
                c.V0 = (uint)((c.V1 < c.A0) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.V1;
                    c.A1 = c.S1;
                }
                c.S1 = a.ReadU32(c.S1);
            } while (c.S1 != c.A2);
        }
        if (c.A1 == 0u) {
            c.A1 = a.ReadU32(c.S1);
        }
        // func_8006820C gets the chosen node's handle and A1 = 0. The stack top is re-read
        // afterwards, so the pop uses whatever top that call leaves.
        c.A0 = a.ReadU32(c.A1 + 8u);
        c.A1 = 0u;
        c.RA = 2147905588u;
        func_8006820C(c, m);
        c.V1 = a.ReadU32(c.GP + 1612u);
        c.V0 = c.V1 - 4u;
    }
    a.WriteU32(c.GP + 1612u, c.V0);
    // The node's byte offset from the pool base is multiplied by -(9709 * 262145) mod 2^32 and
    // then arithmetically shifted right by 2. Its low byte, moved to bits 24-31, is ORed with a
    // running counter at GP+1632 to form the handle.
    c.S1 = a.ReadU32(c.V1 - 4u);
    c.V1 = 2148466688u;
    c.V1 -= 2972u;
    c.V1 = c.S1 - c.V1;
    c.V0 = c.V1 << 2;
    c.V0 += c.V1;
    c.V0 <<= 2;
    c.V0 -= c.V1;
    c.V1 = c.V0 << 9;
    c.V1 -= c.V0;
    c.V0 = c.V1 << 18;
    c.V1 += c.V0;
    c.V1 = 0u - c.V1;
    c.V1 = (uint)((int)c.V1 >> 2);
    c.A0 = a.ReadU32(c.GP + 1632u);
    c.V1 <<= 24;
    // +16 records the entry, which is the value the unique check compares.
    a.WriteU32(c.S1 + 12u, 0u);
    a.WriteU32(c.S1 + 16u, c.S2);
    c.V1 |= c.A0;
    c.A0 = c.A0 + 1;
    a.WriteU32(c.S1 + 8u, c.V1);
    a.WriteU32(c.GP + 1632u, c.A0);
    // Entry byte 7 is split: (b<<1)&15 goes to +82 and b>>3 goes to +80. For example, 45 gives 10
    // and 5.
    c.V0 = a.ReadU8(c.S2 + 7u);
    c.V0 <<= 1;
    c.V0 &= 15u;
    a.WriteU16(c.S1 + 82u, (ushort)c.V0);
    c.V0 = a.ReadU8(c.S2 + 7u);
    a.WriteU32(c.S1 + 20u, c.S7);
    c.V0 >>= 3;
    // A nonzero A3 stores A2 itself at +24 and ORs in 0xC0. With A3 zero and A2 non-null, the
    // three words at A2 are copied to +28..+36, +24 points at the copy, and 0xC0 is ORed in. With
    // both zero, +24 is cleared.
    if (c.S7 != 0u) {
        a.WriteU16(c.S1 + 80u, (ushort)c.V0);
    } else {
        a.WriteU16(c.S1 + 80u, (ushort)c.V0);
        if (c.S5 == 0u) {
            a.WriteU32(c.S1 + 24u, 0u);
            goto L_InitFlags;
        }
        c.V0 = a.ReadU32(c.S5);
        a.WriteU32(c.S1 + 28u, c.V0);
        c.V0 = a.ReadU32(c.S5 + 4u);
        c.S3 |= 192u;
        a.WriteU32(c.S1 + 32u, c.V0);
        c.V1 = a.ReadU32(c.S5 + 8u);
        c.V0 = c.S1 + 28u;
        a.WriteU32(c.S1 + 24u, c.V0);
        a.WriteU32(c.S1 + 36u, c.V1);
        goto L_InitFlags;
    }
    a.WriteU32(c.S1 + 24u, c.S5);
    c.S3 |= 192u;
    L_InitFlags:
    c.V0 = a.ReadU32(c.S2);
    c.V0 |= c.S3;
    a.WriteU32(c.S1 + 44u, c.V0);
    c.V1 = a.ReadU8(c.S2 + 4u);
    // Priority at +50 is 65535, which is never evicted, when flag bit 0x4 or 0x8 is set or entry
    // byte 28 is nonzero. Otherwise it is byte6*4+1, so 3 gives 13.
    c.V0 &= 12u;
    if (c.V0 != 0u) {
        a.WriteU16(c.S1 + 48u, (ushort)c.V1);
    } else {
        a.WriteU16(c.S1 + 48u, (ushort)c.V1);
        c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 28u));
        if (c.V0 == 0u) {
            goto L_PriorityFromEntry;
        }
    }
    c.V0 = 65535u;
    goto L_StorePriority;
    L_PriorityFromEntry:
    c.V0 = a.ReadU8(c.S2 + 6u);
    c.V0 <<= 2;
    c.V0 += 1u;
    L_StorePriority:
    a.WriteU16(c.S1 + 50u, (ushort)c.V0);
    // A nonzero halfword count at entry+20 builds a ramp: +60 = byte18<<16, +64 =
    // ((byte19-byte18)<<16)/count, and +68 = count. Bytes 10 and 20 with count 100 give 655360 and
    // 6553.
    c.V0 = (uint)((short)a.ReadU16(c.S2 + 20u));
    if (c.V0 != 0u) {
        c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 18u));
        c.V0 <<= 16;
        a.WriteU32(c.S1 + 60u, c.V0);
        c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 19u));
        c.V1 = (uint)((sbyte)a.ReadU8(c.S2 + 18u));
        c.V0 -= c.V1;
        c.V1 = (uint)((short)a.ReadU16(c.S2 + 20u));
        c.V0 <<= 16;
        if (c.V1 != 0u) {
            // Dividing int.MinValue by -1 yields int.MinValue here instead of throwing.
            if (c.V0 == 2147483648u && c.V1 == unchecked((uint)(-1))) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        a.WriteU32(c.S1 + 64u, c.V0);
        c.V0 = a.ReadU16(c.S2 + 20u);
        a.WriteU16(c.S1 + 68u, (ushort)c.V0);
    } else {
        a.WriteU16(c.S1 + 68u, (ushort)0);
    }
    c.V0 = a.ReadU8(c.S2 + 26u);
    a.WriteU16(c.S1 + 100u, (ushort)c.V0);
    // The same ramp is built from bytes 22 and 23 and halfword 24 into +72, +76 and +70.
    c.V0 = (uint)((short)a.ReadU16(c.S2 + 24u));
    if (c.V0 != 0u) {
        c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 22u));
        c.V0 <<= 16;
        a.WriteU32(c.S1 + 72u, c.V0);
        c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 23u));
        c.V1 = (uint)((sbyte)a.ReadU8(c.S2 + 22u));
        c.V0 -= c.V1;
        c.V1 = (uint)((short)a.ReadU16(c.S2 + 24u));
        c.V0 <<= 16;
        if (c.V1 != 0u) {
            if (c.V0 == 2147483648u && c.V1 == unchecked((uint)(-1))) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        a.WriteU32(c.S1 + 76u, c.V0);
        c.V0 = a.ReadU16(c.S2 + 24u);
        a.WriteU16(c.S1 + 70u, (ushort)c.V0);
    } else {
        a.WriteU16(c.S1 + 70u, (ushort)0);
    }
    c.V1 = a.ReadU32(c.S1 + 44u);
    // Flag 0x400 fills +52 and +56 from two separate calls to func_800A43B8. Otherwise flag 0x8000
    // gives 8192 and 0, and neither flag gives 0 and 0.
    c.V0 = c.V1 & 1024u;
    if (c.V0 == 0u) {
        c.V0 = c.V1 & 32768u;
    } else {
        c.V0 = c.V1 & 32768u;
        c.RA = 2147906092u;
        func_800A43B8(c, m);
        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
        c.RA = 2147906100u;
        func_800A43B8(c, m);
        a.WriteU16(c.S1 + 56u, (ushort)c.V0);
        goto L_SetPitch;
    }
    if (c.V0 == 0u) {
        c.V0 = 8192u;
    } else {
        c.V0 = 8192u;
        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
        goto L_ClearField56;
    }
    a.WriteU16(c.S1 + 52u, (ushort)0);
    L_ClearField56:
    a.WriteU16(c.S1 + 56u, (ushort)0);
    L_SetPitch:
    c.V0 = a.ReadU16(c.S0 + 8u);
    a.WriteU16(c.S1 + 84u, (ushort)c.V0);
    c.S0 = a.ReadU16(c.S2 + 10u);
    // With nonzero w at entry+10, func_800A43B8's result is masked with w-1. +86 =
    // S4-(w>>8)+(masked>>7) and +88 = masked&127. For w=512 and masked 300, that is S4-2+2 and 44.
    if (c.S0 != 0u) {
        c.S0 >>= 8;
        c.RA = 2147906168u;
        func_800A43B8(c, m);
        c.V1 = a.ReadU16(c.S2 + 10u);
        c.S0 = c.S4 - c.S0;
        c.V1 -= 1u;
        c.V0 &= c.V1;
        c.V1 = c.V0 & 65535u;
        c.V1 >>= 7;
        c.S0 += c.V1;
        c.V0 &= 127u;
        a.WriteU16(c.S1 + 86u, (ushort)c.S0);
        a.WriteU16(c.S1 + 88u, (ushort)c.V0);
    } else {
        a.WriteU16(c.S1 + 86u, (ushort)c.S4);
        a.WriteU16(c.S1 + 88u, (ushort)0);
    }
    c.V0 = 64u;
    a.WriteU16(c.S1 + 90u, (ushort)c.V0);
    // Flag 0x20 puts the fifth argument into +96 and +98; otherwise both take entry byte 26.
    c.V0 = c.S3 & 32u;
    if (c.V0 == 0u) {
        goto L_DefaultVolume;
    }
    a.WriteU16(c.S1 + 96u, (ushort)c.S6);
    a.WriteU16(c.S1 + 98u, (ushort)c.S6);
    goto L_LinkVoice;
    // Shared exit for every refused start.
    L_800672CC:
    c.V0 = unchecked((uint)(-1));
    goto L_Epilogue;
    L_DefaultVolume:
    c.V0 = a.ReadU8(c.S2 + 26u);
    a.WriteU16(c.S1 + 96u, (ushort)c.V0);
    c.V0 = a.ReadU8(c.S2 + 26u);
    a.WriteU16(c.S1 + 98u, (ushort)c.V0);
    L_LinkVoice:
    c.A0 = 2148466688u;
    c.V0 = a.ReadU32(c.A0 - 3080u);
    a.WriteU32(c.V0 + 4u, c.S1);
    c.A1 = a.ReadU32(c.A0 - 3080u);
    c.V0 = a.ReadU32(c.GP + 1648u);
    c.V1 = c.A0 - 3080u;
    a.WriteU32(c.S1 + 4u, c.V1);
    c.V0 = c.V0 + 1;
    a.WriteU32(c.GP + 1648u, c.V0);
    a.WriteU32(c.S1, c.A1);
    a.WriteU32(c.A0 - 3080u, c.S1);
    // A positive signed byte 28 stores halfword 30 at +102 and the byte at +104, and sets flag
    // 0x10000. A zero halfword 30 also calls func_80067FB0 with the node.
    c.V0 = (uint)((sbyte)a.ReadU8(c.S2 + 28u));
    if ((int)c.V0 <= 0) {
        c.V0 = 2148466688u;
    } else {
        c.V0 = 2148466688u;
        c.V0 = a.ReadU16(c.S2 + 30u);
        c.A0 = 65536u;
        a.WriteU16(c.S1 + 102u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S1 + 44u);
        c.V1 = a.ReadU8(c.S2 + 28u);
        c.V0 |= c.A0;
        c.V1 <<= 24;
        c.V1 = (uint)((int)c.V1 >> 24);
        a.WriteU32(c.S1 + 44u, c.V0);
        a.WriteU16(c.S1 + 104u, (ushort)c.V1);
        c.V0 = a.ReadU16(c.S2 + 30u);
        if (c.V0 != 0u) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.A0 = c.S1;
            c.RA = 2147906412u;
            func_80067FB0(c, m);
            c.V0 = 2148466688u;
        }
    }
    // func_80023058(byte27, A2) runs only if one global word has bit 0x20 set, another has bit 0
    // clear, and byte 27 is nonzero. When byte 27 has bit 0x80 and A2 is non-null, A2 must equal
    // (word at GP+1384)[+1328]+36.
    c.V0 = a.ReadU32(c.V0 - 4572u);
    c.V0 &= 32u;
    if (c.V0 == 0u) {
        c.V0 = 2148466688u;
    } else {
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4532u);
        c.V0 &= 1u;
        if (c.V0 == 0u) {
            c.V0 = a.ReadU8(c.S2 + 27u);
            if (c.V0 == 0u) {
                c.V0 &= 128u;
            } else {
                c.V0 &= 128u;
                if (c.V0 != 0u && c.S5 != 0u) {
                    c.V0 = a.ReadU32(c.GP + 1384u);
                    c.V0 = a.ReadU32(c.V0 + 1328u);
                    c.V0 += 36u;
                    if (c.S5 != c.V0) {
                        goto L_ReturnHandle;
                    }
                }
                c.A0 = a.ReadU8(c.S2 + 27u);
                c.A1 = c.S5;
                c.RA = 2147906528u;
                func_80023058(c, m);
            }
        }
    }
    L_ReturnHandle:
    c.V0 = a.ReadU32(c.S1 + 8u);
    L_Epilogue:
    c.RA = a.ReadU32(c.SP + 48u);
    c.S7 = a.ReadU32(c.SP + 44u);
    c.S6 = a.ReadU32(c.SP + 40u);
    c.S5 = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP += 56u;
}
}
