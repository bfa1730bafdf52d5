/*
 * Moves two tracked points toward their targets, loads a GTE transform, then projects, shades and
 * links triangle and quad packets for one mesh. On entry the record cursor at S2+160 advances by
 * S6 eight-byte records; when S6 is nonzero, control passes to func_80071808 and none of the rest
 * runs. The mover stage writes new positions and speed words into two 44-byte records, and the
 * stack offsets it reads at SP+56 and SP+60 are read again when the transform is built. The
 * transform stage chains func_800A7A3C, func_800A45E8, func_800A4880 and func_800A4E3C through
 * stack blocks, then loads SP+72 into the GTE control registers that the later RTPT and RTPS calls
 * rely on. The mesh stage animates vertex records, walks a typed group stream, writes packets at
 * the cursor kept at 528482304+16, splices them into a table of list heads, and stores the cursor
 * back at the end.
 */
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80071ADC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // All memory access goes through the PSMemory view of m. The explicit cast throws if m
            // is any other IMemory implementation.
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // S2 must point at an object whose word at +160 is a cursor into 8-byte records. The
            // halfword at cursor+2 is copied to S2+170 before the cursor moves.
            c.V0 = a.ReadU32(c.S2 + 160);
            c.V0 = a.ReadU16(c.V0 + 2);
            a.WriteU16(c.S2 + 170, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S2 + 160);
            // The cursor advances by S6 records of 8 bytes each, so S6 = 3 moves it 24 bytes.
            c.V1 = (c.S6 << 3);
            c.V0 = c.V0 + c.V1;
            // A nonzero S6 stores the advanced cursor and continues in func_80071808, then returns
            // without running anything below. Only S6 == 0 reaches the mover, transform and mesh
            // stages.
            if (c.S6 != 0)
            {
                a.WriteU32(c.S2 + 160, c.V0);
                func_80071808(c, m);
                return;
            }
            a.WriteU32(c.S2 + 160, c.V0);
            // From here S2 is reused as the mover index, 0 or 1. S3 points at a mover's current X
            // word and S0 eight bytes further at its Z word, so X, Y and Z are at S0-8, S0-4 and
            // S0.
            c.S2 = 0;
            c.V0 = 2148466688;
            c.S3 = c.V0 + 4232;
            c.S0 = c.S3 + 8;
            // Mover i adds three offset words at SP+40+16*i to its target. Mover 1 uses SP+56..64,
            // which are all zeroed here. Mover 0 uses SP+40..48, of which only SP+44 and SP+48 are
            // zeroed here.
            a.WriteU32(c.SP + 44, 0);
            a.WriteU32(c.SP + 48, 0);
            a.WriteU32(c.SP + 56, 0);
            a.WriteU32(c.SP + 60, 0);
            a.WriteU32(c.SP + 64, 0);
            while (true)
            {
                // Interrupts.Poll runs at the top of this loop and of every loop below. The
                // runtime thus gets a chance to handle pending interrupts on each pass, however
                // long the loop runs.
                Interrupts.Poll(c, m);
                // The halfword at S0+24 is the mover's state. Zero skips the mover entirely and
                // leaves its position and speed word unchanged.
                c.V0 = a.ReadU16(c.S0 + 24);
                if (c.V0 == 0)
                {
                    c.V0 = (c.S2 << 4);
                }
                else
                {
                    c.V0 = (c.S2 << 4);
                    c.A1 = c.SP + 40;
                    c.A1 = c.A1 + c.V0;
                    // Each axis delta is target (S0+8, +12 or +16) plus the stack offset, minus
                    // the current position, arithmetically shifted right 16 to keep only the
                    // integer part of the 16.16 values. For example, target 0x00050000 and current
                    // 0x00020000 give 3.
                    c.V0 = a.ReadU32(c.S0 + 8);
                    c.V1 = a.ReadU32(c.A1);
                    c.A0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Each integer delta is squared as soon as it is made, so the three products
                    // can be summed into A0 before the call. Deltas 3, 4 and 0 give 25.
                    long mult = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                    a.WriteU32(c.SP + 24, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 12);
                    c.V1 = a.ReadU32(c.A1 + 4);
                    c.A0 = a.ReadU32(c.S0 - 4);
                    c.V0 = c.V0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult2 = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)mult2; c.HI = (uint)(mult2 >> 32);
                    a.WriteU32(c.SP + 28, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 8);
                    c.V0 = a.ReadU32(c.S0 + 16);
                    c.A0 = a.ReadU32(c.S0);
                    c.V0 = c.V0 + c.V1;
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mult3 = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)mult3; c.HI = (uint)(mult3 >> 32);
                    a.WriteU32(c.SP + 32, c.V0);
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    // func_8009B1AC receives that sum in A0. Its return value is kept in S1, and
                    // every state case below compares against it, shifted left 16 in states 1 and
                    // 2.
                    c.RA = 0x80071E18;
                    func_8009B1AC(c, m);
                    // The integer delta vector at SP+24..32 is passed to func_800A4B9C as both the
                    // first and the second argument. The values read back from those slots after
                    // the call are what L_StoreScale multiplies by the speed.
                    c.A0 = c.SP + 24;
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 0x80071E28;
                    func_800A4B9C(c, m);
                    // State 2 falls through to the proportional case below, state 1 jumps to
                    // L_Case1 and state 3 to L_Case3. Any other nonzero state reaches L_StoreScale
                    // with A0 = 0, so that mover's speed word becomes 0 and it does not move.
                    c.V1 = a.ReadU16(c.S0 + 24);
                    c.V0 = 0x2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = ((int)c.V1 < (int)0x3) ? 1u : 0;
                    }
                    else
                    {
                        c.V0 = ((int)c.V1 < (int)0x3) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x1;
                        }
                        else
                        {
                            c.V0 = 0x1;
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0x0;
                                goto L_Case1;
                            }
                            c.A0 = 0x0;
                            goto L_StoreScale;
                        }
                        c.V0 = 0x3;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0x0;
                            goto L_Case3;
                        }
                        c.A0 = 0x0;
                        goto L_StoreScale;
                    L_Case1:
                        c.A0 = a.ReadU32(c.S0 + 32);
                        if (c.A0 == 0)
                        {
                            c.A0 = 0x10000;
                        }
                        else
                        {
                            c.V0 = a.ReadU16(c.S0 + 26);
                            c.V1 = c.V0 + 0x1;
                            long mult4 = (long)(int)c.A0 * (int)c.V1; c.LO = (uint)mult4; c.HI = (uint)(mult4 >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0)
                            {
                                if (c.V1 == 0x80000000 && c.V0 == 0xffffffff)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                                }
                            }
                            c.A0 = c.LO;
                        }
                        // When the value from S1, shifted into 16.16, is below the new speed in an
                        // unsigned compare, the state is cleared. The speed is still stored and
                        // applied on this pass.
                        c.V0 = c.S1 << 16;
                        c.V0 = (c.V0 < c.A0) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            goto L_StoreScale;
                        }
                        a.WriteU16(c.S0 + 24, (ushort)0);
                        goto L_StoreScale;
                    }
                    // State 2 moves a fixed share of what remains: step = (S1 << 16) / k,
                    // unsigned, with k at S0+26. A value of 100 with k = 4 gives a step of 25.0.
                    c.V1 = a.ReadU16(c.S0 + 26);
                    c.V0 = c.S1 << 16;
                    if (c.V1 != 0)
                    {
                        c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1;
                    }
                    c.A0 = c.LO;
                    // A step above 0xFFFF, that is at least 1.0, is used as the speed. A smaller
                    // step ends the move: the state is cleared, the target X, Y and Z are copied
                    // into the current position, and the speed is 0. A value of 3 with k = 4 gives
                    // 0xC000, so the position snaps to the target.
                    c.V0 = 0xffff;
                    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
                    if (c.V0 != 0)
                    {
                        goto L_StoreScale;
                    }
                    c.V0 = a.ReadU32(c.S0 + 8);
                    a.WriteU16(c.S0 + 24, (ushort)0);
                    a.WriteU32(c.S3, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 12);
                    c.V1 = a.ReadU32(c.S0 + 16);
                    c.A0 = 0x0;
                    a.WriteU32(c.S0 - 4, c.V0);
                    a.WriteU32(c.S0, c.V1);
                    goto L_StoreScale;
                L_Case3:
                    c.V1 = a.ReadU16(c.S0 + 26);
                    c.V0 = (c.S1 < c.V1) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        a.WriteU16(c.S0 + 24, (ushort)0);
                        goto L_StoreScale;
                    }
                    c.A0 = c.V1 << 16;
                L_StoreScale:
                    c.V1 = a.ReadU16(c.S0 + 28);
                    c.V0 = (uint)((int)c.A0 >> 16);
                    c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
                    if (c.V0 != 0)
                    {
                        c.A0 = c.V1 << 16;
                    }
                    a.WriteU32(c.S0 + 32, c.A0);
                    // Each vector component at SP+24..32 is multiplied by the integer speed and
                    // shifted left 4 (times 16). A component of 2048 with speed 3 gives 6144,
                    // stored as 98304, which the adds below apply as 1.5 in 16.16.
                    c.V0 = a.ReadU32(c.SP + 24);
                    c.V1 = (uint)((int)c.A0 >> 16);
                    long mult5 = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)mult5; c.HI = (uint)(mult5 >> 32);
                    c.A3 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 28);
                    long mult6 = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)mult6; c.HI = (uint)(mult6 >> 32);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 32);
                    long mult7 = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)mult7; c.HI = (uint)(mult7 >> 32);
                    c.V1 = c.A3 << 4;
                    c.V0 = c.A0 << 4;
                    a.WriteU32(c.SP + 24, c.V1);
                    a.WriteU32(c.SP + 28, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 4;
                    a.WriteU32(c.SP + 32, c.V0);
                    // The scaled steps are added to the current X, Y and Z words. The scaled
                    // products also stay at SP+24..32.
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S3, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 4);
                    c.V1 = a.ReadU32(c.SP + 28);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 - 4, c.V0);
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.SP + 32);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0, c.V0);
                }
                // Exactly two movers, 44 bytes apart, are processed. S3 and S0 both step by 44, so
                // S3 always stays eight bytes below S0.
                c.S2 = c.S2 + 1;
                c.S0 = c.S0 + 44;
                c.V0 = (c.S2 < 0x2) ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S3 = c.S3 + 44;
            }
            c.S3 = c.S3 + 44;
            c.A0 = c.SP + 16;
            // The halfwords at S4+2, +6 and +10 are masked to 0..4095, so 4100 becomes 4. They
            // form the vector at SP+16, and func_800A7A3C also gets SP+72, the 32-byte block later
            // loaded into the GTE.
            c.V0 = (uint)(short)a.ReadU16(c.S4 + 2);
            c.A1 = c.SP + 72;
            c.V0 = c.V0 & 0xfff;
            a.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S4 + 6);
            c.V1 = (uint)(short)a.ReadU16(c.S4 + 10);
            c.V0 = c.V0 & 0xfff;
            c.V1 = c.V1 & 0xfff;
            a.WriteU16(c.SP + 18, (ushort)c.V0);
            a.WriteU16(c.SP + 20, (ushort)c.V1);
            c.RA = 0x80071FFC;
            func_800A7A3C(c, m);
            // A2 is the word at GP+1504. Three halfwords are read from the object pointed to at
            // A2+124, at offsets +16, +22 and +28. Each is sign-extended, multiplied by (signed
            // halfword at S5+10) + 1000, and shifted right 12. For example, 4096 with S5+10 = 24
            // gives 1024.
            c.A2 = a.ReadU32(c.GP + 1504);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.A0 = a.ReadU16(c.V0 + 16);
            c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3e8;
            long mult8 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult8; c.HI = (uint)(mult8 >> 32);
            a.WriteU16(c.SP + 16, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.A0 = a.ReadU16(c.V0 + 22);
            c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3e8;
            long mult9 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult9; c.HI = (uint)(mult9 >> 32);
            a.WriteU16(c.SP + 18, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.A0 = a.ReadU16(c.V0 + 28);
            c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3e8;
            long mult10 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult10; c.HI = (uint)(mult10 >> 32);
            a.WriteU16(c.SP + 20, (ushort)c.A0);
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            a.WriteU16(c.SP + 16, (ushort)c.V1);
            a.WriteU16(c.SP + 18, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            a.WriteU16(c.SP + 20, (ushort)c.A1);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 32);
            // The same object's halfwords at +32, +36 and +40 are added, and those at +116, +120
            // and +124 are subtracted, all truncated to 16 bits. The result is the vector at SP+16
            // that func_800A4880 reads below.
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 36);
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.SP + 18, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 40);
            c.A1 = c.A1 + c.V0;
            a.WriteU16(c.SP + 20, (ushort)c.A1);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 116);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.SP + 16, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 120);
            c.A0 = c.A0 - c.V0;
            a.WriteU16(c.SP + 18, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.V0 + 124);
            c.A1 = c.A1 - c.V0;
            a.WriteU16(c.SP + 20, (ushort)c.A1);
            // Bit 0x200000 of the word at (pointer at GP+1136)+20 selects the setup. Both paths
            // build the block at SP+160 with func_800A45E8 from (pointer at GP+1140)+16. Only when
            // the bit is set is func_800A4F4C then applied with (pointer at GP+1136)+116.
            c.V0 = a.ReadU32(c.GP + 1136);
            c.V0 = a.ReadU32(c.V0 + 20);
            c.V1 = 0x200000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.S0 = c.SP + 160;
            }
            else
            {
                c.S0 = c.SP + 160;
                c.A0 = a.ReadU32(c.GP + 1140);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16;
                c.RA = 0x80072150;
                func_800A45E8(c, m);
                c.A0 = a.ReadU32(c.GP + 1136);
                c.A1 = c.S0;
                c.A0 = c.A0 + 116;
                c.RA = 0x80072160;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
                goto L_MatrixReady;
            }
            c.A0 = a.ReadU32(c.GP + 1140);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 0x80072178;
            func_800A45E8(c, m);
            c.A0 = c.S0;
        L_MatrixReady:
            c.A1 = c.SP + 16;
            c.A2 = c.SP + 92;
            c.RA = 0x80072188;
            func_800A4880(c, m);
            c.S1 = c.SP + 72;
            c.A0 = c.S1;
            c.S0 = c.SP + 104;
            c.A1 = c.S0;
            // The words at S5 and S5+4, minus the mover-1 offsets at SP+56 and SP+60, are shifted
            // right 16 and added to the first two words of SP+92. Those offsets were zeroed
            // earlier in this body.
            c.A2 = a.ReadU32(c.S5);
            c.V0 = a.ReadU32(c.SP + 56);
            c.V1 = a.ReadU32(c.S5 + 4);
            c.A3 = a.ReadU32(c.SP + 60);
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = a.ReadU32(c.SP + 92);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.SP + 92, c.V0);
            c.V0 = a.ReadU32(c.SP + 96);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 96, c.V0);
            // func_800A45E8 runs again, this time with SP+72 as its first argument and SP+104 as
            // its second.
            c.RA = 0x800721D4;
            func_800A45E8(c, m);
            // The same 0x200000 bit selects func_800A4E3C's first argument: (pointer at
            // GP+1136)+116 when the bit is set, (pointer at GP+1504)+128 when it is clear. SP+104
            // and SP+72 are the other two arguments.
            c.A0 = a.ReadU32(c.GP + 1136);
            c.V0 = a.ReadU32(c.A0 + 20);
            c.V1 = 0x200000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.A0 = c.A0 + 116;
            }
            else
            {
                c.A0 = c.A0 + 116;
                c.A1 = c.S0;
                c.A2 = c.S1;
                goto L_LightReady;
            }
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.GP + 1504);
            c.A2 = c.S1;
            c.A0 = c.A0 + 128;
        L_LightReady:
            c.S2 = 0;
            c.RA = 0x80072214;
            func_800A4E3C(c, m);
            // The eight words at SP+72 go to GTE control registers 0 to 7, which hold the rotation
            // matrix and translation used by RTPT and RTPS. This load must therefore come before
            // the mesh loops.
            c.V0 = c.SP + 72;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32(c.V0 + 4);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80072220);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80072224);
            c.T4 = a.ReadU32(c.V0 + 8);
            c.T5 = a.ReadU32(c.V0 + 12);
            c.T6 = a.ReadU32(c.V0 + 16);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80072234);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80072238);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8007223C);
            c.T4 = a.ReadU32(c.V0 + 20);
            c.T5 = a.ReadU32(c.V0 + 24);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x80072248);
            c.T6 = a.ReadU32(c.V0 + 28);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x80072250);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x80072254);
            // A0 is the mesh block at 2148466688+4060, called B below. B+4 points to a header and
            // B+20 to 16-byte vertex records. B+260 and B+264 hold the depth offset and the depth
            // limit; the offset is kept at SP+192 because S7 is reused as scratch.
            c.V0 = 2148466688;
            c.A0 = c.V0 + 4060;
            c.A1 = a.ReadU32(c.A0 + 4);
            c.V0 = a.ReadU32(c.A1 + 12);
            c.S7 = a.ReadU32(c.A0 + 260);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.SP + 192, c.S7);
            c.S5 = a.ReadU32(c.A0 + 264);
            c.T8 = a.ReadU16(c.A1 + 4);
            c.S3 = a.ReadU32(c.A0 + 20);
            // The header halfword at +4 is the vertex count. Zero skips this pass.
            if (c.T8 == 0)
            {
                c.V0 = 2148401152;
            }
            else
            {
                c.V0 = 2148401152;
                // For each vertex, six bytes from the 8-byte source records (array pointer at
                // header+12) are copied into record+8..+13. The record's halfword at +0 indexes
                // the word table at 2148401152-11048.
                c.T1 = c.V0 - 11048;
                c.S7 = a.ReadU32(c.SP + 192);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4;
                c.A2 = c.V1;
                c.A3 = c.S5 - c.S7;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A2);
                    a.WriteU32(c.A1 + 4, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 4);
                    a.WriteU16(c.A1 + 8, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S3);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = a.ReadU32(c.V0);
                    // The table word is multiplied by 50 through shifts and adds (3v, 24v, 25v,
                    // 50v), then shifted right 16. A word of 65536 gives A0 = 50, which is added
                    // to the halfword at record+10.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    // Record+4 receives ((A0*4)+255) << 16, divided (signed) by the span S5-S7.
                    // With A0 = 0 and a span of 4096 that is 4080; the shading below multiplies it
                    // by a depth in 0..span, so the top of the span gives 255.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + 0xff;
                    c.V0 = c.V0 << 16;
                    if (c.A3 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A3 == 0xffffffff)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1;
                    c.V1 = a.ReadU16(c.A1 + 6);
                    c.A2 = c.A2 + 8;
                    c.V1 = c.V1 + c.A0;
                    a.WriteU16(c.A1 + 6, (ushort)c.V1);
                    a.WriteU32(c.A1, c.V0);
                    // The halfword at record+0 advances by the halfword at B+276 and wraps at 64,
                    // so 62 + 5 gives 3 and the value stays a valid table index.
                    c.V0 = a.ReadU16(c.S3);
                    c.V1 = a.ReadU16(c.T0 + 276);
                    c.A1 = c.A1 + 16;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0x3f;
                    a.WriteU16(c.S3, (ushort)c.V0);
                    c.V0 = (c.S2 < c.T8) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 16;
                }
                c.S3 = c.S3 + 16;
            }
            // The packet write cursor is the word at 528482304+16. Faces come from the group
            // stream at header+16, with the face total at header+8, and S2 walks one flag word per
            // face from the pointer at B+16.
            c.V0 = 2148466688;
            c.V1 = c.V0 + 4060;
            c.T2 = 528482304;
            c.T2 = a.ReadU32(c.T2 + 16);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.S2 = a.ReadU32(c.V1 + 16);
            c.T8 = a.ReadU16(c.V0 + 8);
            c.T7 = a.ReadU32(c.V0 + 16);
            if (c.T8 == 0)
            {
                c.S6 = c.V1;
            }
            else
            {
                c.S6 = c.V1;
                // SP+136..148 hold per-vertex depths and SP+152..155 per-vertex shades. S1 and FP
                // are the low 24-bit mask and the top-byte mask used to splice packets into lists.
                c.T9 = c.SP + 136;
                c.S1 = 0xff0000;
                c.S1 = c.S1 | 0xffff;
                c.FP = 0xff000000;
                do
                {
                    Interrupts.Poll(c, m);
                    // Each group starts with a 4-byte header: type at +0 and face count at +2.
                    // Type 4 runs triangles and type 5 runs quads. Any other type only skips its 4
                    // bytes and reads the next header, leaving the remaining face total unchanged.
                    c.A0 = a.ReadU16(c.T7 + 2);
                    c.V0 = a.ReadU16(c.T7);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 0x4;
                    if (c.V1 == c.V0)
                    {
                        c.T7 = c.T7 + 4;
                    }
                    else
                    {
                        c.T7 = c.T7 + 4;
                        c.V0 = 0x5;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 << 16;
                            goto L_QuadGroup;
                        }
                        c.V0 = c.A0 << 16;
                        continue;
                    }
                    // The group count is subtracted from the total in T8, and the outer loop ends
                    // when T8 reaches zero. A group count of 0 emits nothing.
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 0x1;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = 0xffffffff;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                        goto L_GroupDone;
                    }
                    c.T3 = c.T2;
                    // Triangle records are 16 bytes, with vertex indices at +0, +2 and +4. T3 is
                    // the packet being written and A1 points 7 bytes into it, so small offsets
                    // from A1 reach its coordinate and colour bytes.
                    c.T6 = c.T7 + 4;
                    c.A1 = c.T2 + 7;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.T7);
                        // Each index is multiplied by 16 to address the vertex records. The words
                        // at +8 and +12 of the three records go into GTE data registers 0 to 5,
                        // and RTPT projects all three vertices.
                        c.A0 = a.ReadU32(c.S6 + 20);
                        c.V1 = a.ReadU16(c.T6 - 2);
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A0 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A0 + c.V1;
                        c.V0 = a.ReadU16(c.T6);
                        c.V1 = c.T4 + 8;
                        c.V0 = c.V0 << 4;
                        c.T5 = c.A0 + c.V0;
                        c.A0 = c.S3 + 8;
                        c.V0 = c.T5 + 8;
                        uint rtpt_val;
                        uint gte_val;
                        rtpt_val = a.ReadU32(c.A0);
                        ZalriVel.Runtime.Gte.Write(0, rtpt_val); rtpt_val = a.ReadU32(c.A0 + 4);
                        ZalriVel.Runtime.Gte.Write(1, rtpt_val); rtpt_val = a.ReadU32(c.V1);
                        ZalriVel.Runtime.Gte.Write(2, rtpt_val); rtpt_val = a.ReadU32(c.V1 + 4);
                        ZalriVel.Runtime.Gte.Write(3, rtpt_val); rtpt_val = a.ReadU32(c.V0);
                        ZalriVel.Runtime.Gte.Write(4, rtpt_val); rtpt_val = a.ReadU32(c.V0 + 4);
                        ZalriVel.Runtime.Gte.Write(5, rtpt_val);
                        ZalriVel.Runtime.Gte.Rtpt(12, false);
                        // A face flag word of 1 selects list slot 1 and the colour bytes at B+268.
                        // Any other value selects slot 2 and the colour bytes at B+272.
                        c.V1 = a.ReadU32(c.S2);
                        c.V0 = 0x1;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 0x2;
                        }
                        else
                        {
                            c.A0 = 0x2;
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 268;
                            goto L_TriOtSelected;
                        }
                        c.T0 = c.S6 + 272;
                    L_TriOtSelected:
                        gte_val = Gte.Read(12);
                        a.WriteU32(c.T3 + 8, gte_val);
                        gte_val = Gte.Read(13);
                        a.WriteU32(c.T3 + 16, gte_val);
                        gte_val = Gte.Read(14);
                        a.WriteU32(c.T3 + 24, gte_val);
                        // The triangle is dropped when all three X values are negative or all
                        // reach the halfword limit at 528482304+152, and likewise for Y against
                        // +154. Any triangle that reaches into the range on both axes goes on.
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 1);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 9);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 17);
                                if ((int)c.V0 < 0)
                                {
                                    goto L_TriNext;
                                }
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 1);
                        }
                        c.V1 = 528482304;
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 152);
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 9);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 17);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    goto L_TriNext;
                                }
                            }
                        }
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 3);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 11);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 19);
                                if ((int)c.V0 < 0)
                                {
                                    goto L_TriNext;
                                }
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 3);
                        }
                        c.V1 = 528482304;
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 154);
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 11);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 19);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    goto L_TriNext;
                                }
                            }
                        }
                        // The depths from GTE registers 17 to 19 are copied to SP+136..144. The
                        // loop walks them from the last one down, subtracting the offset at SP+192
                        // and clamping into 0..S5. With an offset of 100, a depth of 90 becomes 0
                        // and 5000 becomes 4900, provided S5 is at least 4900.
                        gte_val = Gte.Read(17);
                        a.WriteU32(c.T9, gte_val);
                        gte_val = Gte.Read(18);
                        a.WriteU32(c.T9 + 4, gte_val);
                        gte_val = Gte.Read(19);
                        a.WriteU32(c.T9 + 8, gte_val);
                        c.S0 = 2;
                        c.V1 = c.T9 + 8;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1);
                            c.S7 = a.ReadU32(c.SP + 192);
                            c.V0 = c.V0 - c.S7;
                            if ((int)c.V0 >= 0)
                            {
                                a.WriteU32(c.V1, c.V0);
                            }
                            else
                            {
                                a.WriteU32(c.V1, c.V0);
                                a.WriteU32(c.V1, 0x0);
                                goto L_TriDepthNext;
                            }
                            c.V0 = ((int)c.S5 < (int)c.V0) ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                a.WriteU32(c.V1, c.S5);
                            }
                        L_TriDepthNext:
                            c.S0 = c.S0 - 0x1;
                            if ((int)c.S0 < 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 - 4;
                        }
                        c.V1 = c.V1 - 4;
                        // Each vertex shade is (record+4 word times its depth) >> 16, taken from
                        // the low 32 bits of the product, clamped to 255, and XORed with the byte
                        // at B+278. A factor of 4080 with depth 2048 gives 127.
                        c.V1 = a.ReadU32(c.S3 + 4);
                        c.V0 = a.ReadU32(c.SP + 136);
                        long mult11 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult11; c.HI = (uint)(mult11 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 0x100) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V1 = 0xff;
                        }
                        c.A3 = a.ReadU8(c.S6 + 278);
                        c.V0 = a.ReadU32(c.SP + 140);
                        a.WriteU8(c.SP + 152, (byte)c.V1);
                        c.T1 = c.V1 ^ c.A3;
                        a.WriteU8(c.SP + 152, (byte)c.T1);
                        c.V1 = a.ReadU32(c.T4 + 4);
                        long mult12 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult12; c.HI = (uint)(mult12 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 0x100) ? 1u : 0;
                        if (c.V0 != 0)
                        {
                            c.A2 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.A2 = c.V1 ^ c.A3;
                            c.V1 = 0xff;
                            c.A2 = c.V1 ^ c.A3;
                        }
                        a.WriteU8(c.SP + 153, (byte)c.A2);
                        c.V1 = a.ReadU32(c.T5 + 4);
                        c.V0 = a.ReadU32(c.SP + 144);
                        long mult13 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult13; c.HI = (uint)(mult13 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 0x100) ? 1u : 0;
                        if (c.V0 != 0)
                        {
                            c.V1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.V1 = c.V1 ^ c.A3;
                            c.V1 = 0xff;
                            c.V1 = c.V1 ^ c.A3;
                        }
                        // If all three shades are zero, the face is skipped. T3 and A1 stay where
                        // they were, so the next face reuses that packet space.
                        c.V0 = c.T1 & 0xff;
                        if (c.V0 != 0)
                        {
                            a.WriteU8(c.SP + 154, (byte)c.V1);
                        }
                        else
                        {
                            a.WriteU8(c.SP + 154, (byte)c.V1);
                            c.V0 = c.A2 & 0xff;
                            if (c.V0 != 0)
                            {
                                c.V0 = c.V1 & 0xff;
                            }
                            else
                            {
                                c.V0 = c.V1 & 0xff;
                                if (c.V0 == 0)
                                {
                                    goto L_TriNext;
                                }
                            }
                        }
                        // Each vertex colour byte is its shade ANDed with the matching byte of the
                        // chosen three-byte colour. The results go to packet +4..6, +12..14 and
                        // +20..22.
                        c.V0 = a.ReadU8(c.SP + 152);
                        c.V1 = a.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 3, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 152);
                        c.V1 = a.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 2, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 152);
                        c.V1 = a.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 1, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153);
                        c.V1 = a.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 5, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153);
                        c.V1 = a.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 6, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153);
                        c.V1 = a.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 7, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154);
                        c.V1 = a.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 13, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154);
                        c.V1 = a.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 14, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154);
                        c.V1 = a.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 15, (byte)c.V0);
                        // The slot index in A0 (1 or 2) selects a word in the table pointed to at
                        // 528482304+156. The packet's tag takes the slot's low 24 bits, and the
                        // slot's low 24 bits take the packet address, with both top bytes kept.
                        // This puts the packet at the head of that slot's chain.
                        c.V0 = 528482304;
                        c.V0 = a.ReadU32(c.V0 + 156);
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.T3);
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = c.V0 & c.FP;
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.T3 & c.S1;
                        a.WriteU32(c.T3, c.V0);
                        c.V0 = a.ReadU32(c.A0);
                        c.T3 = c.T3 + 28;
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                        // Byte +3 is the number of words after the tag, which is 6 for this
                        // 28-byte packet, and byte +7 is the command byte. Both cursors then move
                        // 28 bytes.
                        c.V0 = 0x6;
                        a.WriteU8(c.A1 - 4, (byte)c.V0);
                        c.V0 = 0x32;
                        a.WriteU8(c.A1, (byte)c.V0);
                        c.A1 = c.A1 + 28;
                    L_TriNext:
                        c.T6 = c.T6 + 0x10;
                        c.T7 = c.T7 + 0x10;
                        c.V0 = c.S4 - 0x1;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xffffffff;
                        if (c.V0 == c.S7)
                        {
                            break;
                        }
                        c.S2 = c.S2 + 4;
                    }
                    c.S2 = c.S2 + 4;
                    // The next group continues writing packets where this group stopped.
                    c.T2 = c.T3;
                    continue;
                L_QuadGroup:
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 0x1;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = 0xffffffff;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                    }
                    else
                    {
                        c.T3 = c.T2;
                        c.T6 = c.T7 + 6;
                        c.A2 = c.T2 + 7;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU16(c.T7);
                            c.A1 = a.ReadU32(c.S6 + 20);
                            c.V1 = a.ReadU16(c.T6 - 4);
                            c.A0 = a.ReadU16(c.T6 - 2);
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A1 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A1 + c.V1;
                            c.A0 = c.A0 << 4;
                            c.T5 = c.A1 + c.A0;
                            c.A0 = c.S3 + 8;
                            c.V0 = a.ReadU16(c.T6);
                            c.V1 = c.T4 + 8;
                            c.V0 = c.V0 << 4;
                            c.A1 = c.A1 + c.V0;
                            c.V0 = c.A1 + 8;
                            uint rtpt_val;
                            uint gte_val;
                            // RTPT projects the vertices of the indices at +0, +2 and +6 into
                            // packet +8, +16 and +24. RTPS then projects the vertex of the index
                            // at +4 into +32, so the corners are written in the order +0, +2, +6,
                            // +4.
                            rtpt_val = a.ReadU32(c.A0);
                            ZalriVel.Runtime.Gte.Write(0, rtpt_val); rtpt_val = a.ReadU32(c.A0 + 4);
                            ZalriVel.Runtime.Gte.Write(1, rtpt_val); rtpt_val = a.ReadU32(c.V1);
                            ZalriVel.Runtime.Gte.Write(2, rtpt_val); rtpt_val = a.ReadU32(c.V1 + 4);
                            ZalriVel.Runtime.Gte.Write(3, rtpt_val); rtpt_val = a.ReadU32(c.V0);
                            ZalriVel.Runtime.Gte.Write(4, rtpt_val); rtpt_val = a.ReadU32(c.V0 + 4);
                            ZalriVel.Runtime.Gte.Write(5, rtpt_val);
                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                            c.V1 = a.ReadU32(c.S2);
                            c.V0 = 0x1;
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 0x2;
                            }
                            else
                            {
                                c.A0 = 0x2;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268;
                                goto L_QuadOtSelected;
                            }
                            c.T0 = c.S6 + 272;
                        L_QuadOtSelected:
                            gte_val = Gte.Read(12);
                            a.WriteU32(c.T3 + 8, gte_val);
                            gte_val = Gte.Read(13);
                            a.WriteU32(c.T3 + 16, gte_val);
                            gte_val = Gte.Read(14);
                            a.WriteU32(c.T3 + 24, gte_val);
                            c.V0 = c.T5 + 8;
                            rtpt_val = a.ReadU32(c.V0);
                            ZalriVel.Runtime.Gte.Write(0, rtpt_val); rtpt_val = a.ReadU32(c.V0 + 4);
                            ZalriVel.Runtime.Gte.Write(1, rtpt_val);
                            ZalriVel.Runtime.Gte.Rtps(12, false);
                            c.V0 = c.T3 + 32;
                            gte_val = Gte.Read(14);
                            a.WriteU32(c.V0, gte_val);
                            // RTPS shifts the GTE depth registers, so after it, registers 16 to 19
                            // hold the depths in that same corner order. SP+136..148 therefore
                            // line up with the shade factors read from S3, T4, A1 and T5 below.
                            gte_val = Gte.Read(16);
                            a.WriteU32(c.T9, gte_val);
                            gte_val = Gte.Read(17);
                            a.WriteU32(c.T9 + 4, gte_val);
                            gte_val = Gte.Read(18);
                            a.WriteU32(c.T9 + 8, gte_val);
                            gte_val = Gte.Read(19);
                            a.WriteU32(c.T9 + 12, gte_val);
                            // The quad is dropped when all four X values are negative or all reach
                            // the limit at 528482304+152, and likewise for Y against +154.
                            c.V0 = (uint)(short)a.ReadU16(c.A2 + 1);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 9);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 17);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 25);
                                        if ((int)c.V0 < 0)
                                        {
                                            goto L_QuadNext;
                                        }
                                    }
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 1);
                            }
                            c.V1 = 528482304;
                            c.V1 = (uint)(short)a.ReadU16(c.V1 + 152);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 9);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 17);
                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 25);
                                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                        if (c.V0 == 0)
                                        {
                                            goto L_QuadNext;
                                        }
                                    }
                                }
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.A2 + 3);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 11);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 19);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 27);
                                        if ((int)c.V0 < 0)
                                        {
                                            goto L_QuadNext;
                                        }
                                    }
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 3);
                            }
                            c.V1 = 528482304;
                            c.V1 = (uint)(short)a.ReadU16(c.V1 + 154);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.S0 = 3;
                            }
                            else
                            {
                                c.S0 = 3;
                                c.V0 = (uint)(short)a.ReadU16(c.A2 + 11);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 19);
                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 27);
                                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                        if (c.V0 == 0)
                                        {
                                            goto L_QuadNext;
                                        }
                                    }
                                }
                            }
                            // Four depths are clamped here, with S0 counting from 3 down to 0,
                            // starting at SP+148.
                            c.V1 = c.T9 + 12;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1);
                                c.S7 = a.ReadU32(c.SP + 192);
                                c.V0 = c.V0 - c.S7;
                                if ((int)c.V0 >= 0)
                                {
                                    a.WriteU32(c.V1, c.V0);
                                }
                                else
                                {
                                    a.WriteU32(c.V1, c.V0);
                                    a.WriteU32(c.V1, 0x0);
                                    goto L_QuadDepthNext;
                                }
                                c.V0 = ((int)c.S5 < (int)c.V0) ? 1u : 0;
                                if (c.V0 != 0)
                                {
                                    a.WriteU32(c.V1, c.S5);
                                }
                            L_QuadDepthNext:
                                c.S0 = c.S0 - 0x1;
                                if ((int)c.S0 < 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 - 4;
                            }
                            c.V1 = c.V1 - 4;
                            c.V1 = a.ReadU32(c.S3 + 4);
                            c.V0 = a.ReadU32(c.SP + 136);
                            long mult14 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult14; c.HI = (uint)(mult14 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (c.V1 < 0x100) ? 1u : 0;
                            if (c.V0 == 0)
                            {
                                c.V1 = 0xff;
                            }
                            // T2 is reused here to hold the first shade. L_GroupDone reloads T2
                            // from T3 before the next group, so the packet cursor is not lost.
                            c.A3 = a.ReadU8(c.S6 + 278);
                            c.V0 = a.ReadU32(c.SP + 140);
                            a.WriteU8(c.SP + 152, (byte)c.V1);
                            c.T2 = c.V1 ^ c.A3;
                            a.WriteU8(c.SP + 152, (byte)c.T2);
                            c.V1 = a.ReadU32(c.T4 + 4);
                            long mult15 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult15; c.HI = (uint)(mult15 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (c.V1 < 0x100) ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.T1 = c.V1 ^ c.A3;
                            }
                            else
                            {
                                c.T1 = c.V1 ^ c.A3;
                                c.V1 = 0xff;
                                c.T1 = c.V1 ^ c.A3;
                            }
                            a.WriteU8(c.SP + 153, (byte)c.T1);
                            c.V1 = a.ReadU32(c.A1 + 4);
                            c.V0 = a.ReadU32(c.SP + 144);
                            long mult16 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult16; c.HI = (uint)(mult16 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (c.V1 < 0x100) ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.A1 = c.V1 ^ c.A3;
                            }
                            else
                            {
                                c.A1 = c.V1 ^ c.A3;
                                c.V1 = 0xff;
                                c.A1 = c.V1 ^ c.A3;
                            }
                            a.WriteU8(c.SP + 154, (byte)c.A1);
                            c.V1 = a.ReadU32(c.T5 + 4);
                            c.V0 = a.ReadU32(c.SP + 148);
                            long mult17 = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)mult17; c.HI = (uint)(mult17 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (c.V1 < 0x100) ? 1u : 0;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.V1 ^ c.A3;
                            }
                            else
                            {
                                c.V1 = c.V1 ^ c.A3;
                                c.V1 = 0xff;
                                c.V1 = c.V1 ^ c.A3;
                            }
                            // The quad is skipped only if all four shades are zero.
                            c.V0 = c.T2 & 0xff;
                            if (c.V0 != 0)
                            {
                                a.WriteU8(c.SP + 155, (byte)c.V1);
                            }
                            else
                            {
                                a.WriteU8(c.SP + 155, (byte)c.V1);
                                c.V0 = c.T1 & 0xff;
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.A1 & 0xff;
                                }
                                else
                                {
                                    c.V0 = c.A1 & 0xff;
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = c.V1 & 0xff;
                                    }
                                    else
                                    {
                                        c.V0 = c.V1 & 0xff;
                                        if (c.V0 == 0)
                                        {
                                            goto L_QuadNext;
                                        }
                                    }
                                }
                            }
                            // Corner colours are the shades ANDed with the chosen colour bytes,
                            // written at packet +4..6, +12..14, +20..22 and +28..30.
                            c.V0 = a.ReadU8(c.SP + 152);
                            c.V1 = a.ReadU8(c.T0);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 3, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 152);
                            c.V1 = a.ReadU8(c.T0 + 1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 2, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 152);
                            c.V1 = a.ReadU8(c.T0 + 2);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 1, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153);
                            c.V1 = a.ReadU8(c.T0);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 5, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153);
                            c.V1 = a.ReadU8(c.T0 + 1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 6, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153);
                            c.V1 = a.ReadU8(c.T0 + 2);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 7, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154);
                            c.V1 = a.ReadU8(c.T0);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 13, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154);
                            c.V1 = a.ReadU8(c.T0 + 1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 14, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154);
                            c.V1 = a.ReadU8(c.T0 + 2);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 15, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155);
                            c.V1 = a.ReadU8(c.T0);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 21, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155);
                            c.V1 = a.ReadU8(c.T0 + 1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 22, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155);
                            c.V1 = a.ReadU8(c.T0 + 2);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 23, (byte)c.V0);
                            c.V0 = 528482304;
                            c.V0 = a.ReadU32(c.V0 + 156);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = a.ReadU32(c.T3);
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = c.V0 & c.FP;
                            c.V1 = c.V1 & c.S1;
                            c.V0 = c.V0 | c.V1;
                            c.V1 = c.T3 & c.S1;
                            a.WriteU32(c.T3, c.V0);
                            c.V0 = a.ReadU32(c.A0);
                            c.T3 = c.T3 + 36;
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0, c.V0);
                            // Quads use 8 words after the tag, and both cursors move 36 bytes.
                            c.V0 = 0x8;
                            a.WriteU8(c.A2 - 4, (byte)c.V0);
                            c.V0 = 0x3a;
                            a.WriteU8(c.A2, (byte)c.V0);
                            c.A2 = c.A2 + 36;
                        L_QuadNext:
                            c.T6 = c.T6 + 0x14;
                            c.T7 = c.T7 + 0x14;
                            c.V0 = c.S4 - 0x1;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = 0xffffffff;
                            if (c.V0 == c.S7)
                            {
                                break;
                            }
                            c.S2 = c.S2 + 4;
                        }
                        c.S2 = c.S2 + 4;
                    }
                // T2 takes the final packet cursor of every group, including groups whose count is
                // zero.
                L_GroupDone:
                    c.T2 = c.T3;
                } while (c.T8 != 0);
            }
            // Once all faces are done, the packet cursor is stored back at 528482304+16 for the
            // next code that writes packets.
            c.T0 = 0xff0000;
            c.T0 = c.T0 | 0xffff;
            c.A2 = 2148466688;
            c.A2 = c.A2 + 4084;
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 4);
            c.A3 = 528482304;
            c.A3 = a.ReadU32(c.A3 + 156);
            c.T1 = 0xff000000;
            c.At = 528482304;
            a.WriteU32(c.At + 16, c.T2);
            // The word at 528482304+4, times 32, selects one block in the table at 2148466688+4084
            // and another block 64 bytes further on. These two blocks are spliced at the head of
            // list slots 1 and 2, ahead of the face packets added to those slots above.
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64;
            c.A0 = c.A0 + c.A2;
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU32(c.A3 + 4);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A1, c.V1);
            c.V0 = a.ReadU32(c.A3 + 4);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            a.WriteU32(c.A3 + 4, c.V0);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU32(c.A3 + 8);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A0, c.V1);
            c.V0 = a.ReadU32(c.A3 + 8);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A3 + 8, c.V0);
            // The saved registers are read from SP+200..236, then 240 bytes are released. Nothing
            // in this body writes those slots, so the caller's frame must already hold them. The
            // S6 != 0 path above returns without this restore.
            c.RA = a.ReadU32(c.SP + 236);
            c.FP = a.ReadU32(c.SP + 232);
            c.S7 = a.ReadU32(c.SP + 228);
            c.S6 = a.ReadU32(c.SP + 224);
            c.S5 = a.ReadU32(c.SP + 220);
            c.S4 = a.ReadU32(c.SP + 216);
            c.S3 = a.ReadU32(c.SP + 212);
            c.S2 = a.ReadU32(c.SP + 208);
            c.S1 = a.ReadU32(c.SP + 204);
            c.S0 = a.ReadU32(c.SP + 200);
            c.SP = c.SP + 240;
        }
    }
}
