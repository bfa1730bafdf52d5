/*
 * Four routines update a record and an object that are reached through the pointer stored at
 * offset 0xA4 (164) from a fixed base. All of their state lives in emulated memory, and they pass
 * arguments and results through CpuContext registers. Each advances a counter in the record and
 * builds a stack vector from the object's data for helper calls. Each then rewrites a 12-bit field
 * and three stack sums taken from a word table, and copies three object words into the record.
 * func_80011B40 and func_80011D98_pg first test a flag and may return early; func_80011DB8_pg runs
 * the same body on a frame its caller built. func_80011FF0_pg skips the flag test and ends by
 * calling one of two helpers, storing the result into a linked object.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Opens a 96-byte frame, saves RA, S2, S1 and S0 in its top four words, and restores them
        /// at L0 on both exit paths, returning V0 = 0 on each. The record is the word at
        /// object+144, and the object is the word at base+164.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B40(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A3 = mem.ReadU32(c.V0 + 0xA4u);
            c.SP -= 0x60u;
            mem.WriteU32(c.SP + 0x5Cu, c.RA);
            mem.WriteU32(c.SP + 0x58u, c.S2);
            mem.WriteU32(c.SP + 0x54u, c.S1);
            mem.WriteU32(c.SP + 0x50u, c.S0);
            // Bit 512 of the word at +40, in the object linked at +12, decides whether
            // func_80048DB8 runs. When the bit is clear, control goes straight to the counter
            // update.
            c.V0 = mem.ReadU32(c.A3 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            // S2 keeps the record for the rest of the method, so every later S2+n access targets
            // it.
            c.S2 = mem.ReadU32(c.A3 + 144u);
            c.V0 &= 512u;
            if (c.V0 == 0)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                // Arguments for func_80048DB8 are A0 = 0, A1 = word at object+140 plus 40, A2 =
                // object+16 and A3 = object+36.
                c.A1 = mem.ReadU32(c.A3 + 140u);
                c.A2 = c.A3 + 16u;
                c.A3 = c.A3 + 36u;
                c.A1 = c.A1 + 40u;
                c.RA = 2147556236u;
                MediEvil_game.func_80048DB8(c, m);
                // A zero result continues the normal update. A nonzero result calls func_80046D74
                // with A0 = 11 and A1 = 1, then jumps to L0, leaving the record unwritten.
                if (c.V0 == 0) 
                {
                    c.A0 = 11u;
                }
                else
                {
                    c.A0 = 11u;
                    c.A1 = 1u;
                    c.RA = 2147556252u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0u;
                    goto L0;
                }
            }
            // The counter at record+0 is compared as signed with 4608. Below that, the step at
            // record+4 is added; otherwise func_80046D74(11, 1) is called and the counter is left
            // as is. For example, 4600 with a step of 16 becomes 4616, so the next call takes the
            // other branch.
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = ((int)c.V1 < 4608) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S2 + 4u);
                c.V0 = c.V1 + c.V0;
                mem.WriteU32(c.S2 + 0u, c.V0);
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147556312u;
                MediEvil_game.func_80046D74(c, m);
            }
            // S1 and S2 are the registers this method saves and restores, so they carry the base
            // and the record across calls while A0–A3 and V0–V1 are reloaded after each call.
            c.S1 = 528482304u;
            // SP+48 is the buffer func_800A45E8 fills from object+16; it is then passed as A0 to
            // func_800A65F8.
            c.S0 = c.SP + 0x30u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 2147556336u;
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 72u);
            // Words at +72, +76 and +80 of the object linked at +128 are each arithmetic-shifted
            // right by 8 and stored at SP+32, SP+36 and SP+40. The shift keeps the sign, so -512
            // becomes -2.
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 76u);
            c.A0 = c.S0;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.A1 = c.SP + 32u;
            c.V0 = mem.ReadU32(c.V0 + 80u);
            // A1 and A2 both point at SP+32, so func_800A65F8 gets one three-word buffer as two
            // arguments. SP+40 is read back only after the call.
            c.A2 = c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147556420u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU16(c.S2 + 40u);
            c.A1 = mem.ReadU32(c.S1 + 164u);
            // The 16-bit field at record+40 moves by the negated SP+40 word shifted right by 4,
            // then wraps into 0–4095. For example, SP+40 = 320 gives -20, and a field of 10
            // becomes -10, which is masked to 4086.
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 4095u;
            mem.WriteU16(c.S2 + 40u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A1 + 128u);
            c.A2 = 2148401152u;
            c.V0 = mem.ReadU16(c.V0 + 66u);
            c.A2 = c.A2 - 11048u;
            // Record+42 takes the unsigned 16-bit value at +66 of the object linked at +128.
            mem.WriteU16(c.S2 + 42u, (ushort)c.V0);
            // The signed halfword h at object+98 picks three table words at word index (-8h),
            // (-8h+17) and (-8h+33), each taken modulo 64. Here (-h << 5) & 224 is the first index
            // times 4, so h = 1 gives index 56, byte offset 224.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A0 = c.S2 + 40u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 224u;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            // Each table word is arithmetic-shifted right by 5 and added to the counter. The three
            // sums go to SP+16, SP+20 and SP+24.
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.S0 = c.S2 + 8u;
            c.V0 = 0 - c.V0;
            // For h = 1, (-8 + 17) & 63 = 9, giving byte offset 36. The +33 variant below gives
            // 25, offset 100.
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 17u;
            // Masking with 63 keeps every index inside the 64-word table, whatever the sign of h.
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A1 = c.S0;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 33u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147556624u;
            // func_800A7C4C receives A0 = record+40 and A1 = record+8. func_800A8C80 then receives
            // record+8 again, with the three sums at SP+16.
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 2147556636u;
            MediEvil_game.func_800A8C80(c, m);
            c.A0 = mem.ReadU32(c.S1 + 164u);
            // The counter is read after its step was added, so the adjustment below uses the new
            // value.
            c.V1 = mem.ReadU32(c.S2 + 0u);
            // Words at object+36, +40 and +44 are copied to record+28, +32 and +36, and the middle
            // one is lowered afterwards.
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.S2 + 28u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.S2 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.S2 + 36u, c.V0);
            // The shifts build 35 × counter as ((x·8 + x)·4 − x) and then arithmetic-shift it
            // right by 11. For example, a counter of 4096 gives 143360 >> 11 = 70, so record+32
            // drops by 70.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.S2 + 32u);
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.S2 + 32u, c.V1);
            // ORs 4097 (bits 0 and 12) into the first word of the object linked at +128, keeping
            // all other bits.
            c.A0 = mem.ReadU32(c.A0 + 128u);
            c.V1 = mem.ReadU32(c.A0 + 0u);
            c.V0 = 0u;
            c.V1 = c.V1 | 4097u;
            mem.WriteU32(c.A0 + 0u, c.V1);
        // Both the early exit and the full path restore the four saved registers here and release
        // all 96 bytes.
        L0:
            c.RA = mem.ReadU32(c.SP + 92u);
            c.S2 = mem.ReadU32(c.SP + 88u);
            c.S1 = mem.ReadU32(c.SP + 84u);
            c.S0 = mem.ReadU32(c.SP + 80u);
            c.SP = c.SP + 96;
        }

        /// <summary>
        /// Performs the same steps as func_80011B40 with the same frame, record writes and early
        /// exit. Only the values placed in RA before each call differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D98_pg(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A3 = mem.ReadU32(c.V0 + 0xA4u);
            c.SP -= 0x60u;
            mem.WriteU32(c.SP + 0x5Cu, c.RA);
            mem.WriteU32(c.SP + 0x58u, c.S2);
            mem.WriteU32(c.SP + 0x54u, c.S1);
            mem.WriteU32(c.SP + 0x50u, c.S0);
            c.V0 = mem.ReadU32(c.A3 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.S2 = mem.ReadU32(c.A3 + 144u);
            c.V0 &= 512u;
            if (c.V0 == 0) 
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = mem.ReadU32(c.A3 + 140u);
                c.A2 = c.A3 + 16u;
                c.A3 = c.A3 + 36u;
                c.A1 = c.A1 + 40u;
                c.RA = 2147556836u;
                // As above, a nonzero result here leaves the record untouched and returns through
                // L0 with V0 = 0.
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 == 0) 
                {
                    c.A0 = 11u;
                }
                else
                {
                    c.A0 = 11u;
                    c.A1 = 1u;
                    c.RA = 2147556852u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0u;
                    goto L0;
                }
            }
            c.V1 = mem.ReadU32(c.S2 + 0u);
            // The compare is signed, so a negative counter also counts as below 4608 and gets the
            // step added.
            c.V0 = ((int)c.V1 < 4608) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S2 + 4u);
                c.V0 = c.V1 + c.V0;
                mem.WriteU32(c.S2 + 0u, c.V0);
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147556912u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.S1 = 528482304u;
            c.S0 = c.SP + 0x30u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 2147556936u;
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 72u);
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 76u);
            c.A0 = c.S0;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.A1 = c.SP + 32u;
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.A2 = c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147557020u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU16(c.S2 + 40u);
            c.A1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
            // The mask keeps the field in 0–4095 whether the SP+40 word is positive or negative.
            c.V1 = c.V1 & 4095u;
            mem.WriteU16(c.S2 + 40u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A1 + 128u);
            c.A2 = 2148401152u;
            c.V0 = mem.ReadU16(c.V0 + 66u);
            c.A2 = c.A2 - 11048u;
            mem.WriteU16(c.S2 + 42u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A0 = c.S2 + 40u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 224u;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.S0 = c.S2 + 8u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 17u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A1 = c.S0;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 33u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147557224u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 2147557236u;
            MediEvil_game.func_800A8C80(c, m);
            c.A0 = mem.ReadU32(c.S1 + 164u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.S2 + 28u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.S2 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.S2 + 36u, c.V0);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.S2 + 32u);
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.S2 + 32u, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 128u);
            c.V1 = mem.ReadU32(c.A0 + 0u);
            c.V0 = 0u;
            // Sets the same two bits as func_80011B40 before returning V0 = 0.
            c.V1 = c.V1 | 4097u;
            mem.WriteU32(c.A0 + 0u, c.V1);
        L0:
            c.RA = mem.ReadU32(c.SP + 92u);
            c.S2 = mem.ReadU32(c.SP + 88u);
            c.S1 = mem.ReadU32(c.SP + 84u);
            c.S0 = mem.ReadU32(c.SP + 80u);
            c.SP = c.SP + 96;
        }

        /// <summary>
        /// Has no prologue of its own. On entry, SP must already be 96 bytes lower, with RA, S2, S1
        /// and S0 stored at SP+92, +88, +84 and +80. A3 must hold the object and V0 its +12 link.
        /// The epilogue reloads those slots and adds 96 to SP. The rest of the body, including the
        /// RA values, matches func_80011D98_pg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_pg(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V0 must point at the object whose word at +40 holds the 512 flag.
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.S2 = mem.ReadU32(c.A3 + 144u);
            c.V0 &= 512u;
            if (c.V0 == 0) 
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = mem.ReadU32(c.A3 + 140u);
                c.A2 = c.A3 + 16u;
                c.A3 = c.A3 + 36u;
                c.A1 = c.A1 + 40u;
                c.RA = 2147556836u;
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 == 0) 
                {
                    c.A0 = 11u;
                }
                else
                {
                    c.A0 = 11u;
                    c.A1 = 1u;
                    c.RA = 2147556852u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0u;
                    goto L0;
                }
            }
            c.V1 = mem.ReadU32(c.S2 + 0u);
            // Same signed threshold of 4608 as the other two variants.
            c.V0 = ((int)c.V1 < 4608) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S2 + 4u);
                c.V0 = c.V1 + c.V0;
                mem.WriteU32(c.S2 + 0u, c.V0);
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147556912u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.S1 = 528482304u;
            c.S0 = c.SP + 0x30u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 2147556936u;
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 72u);
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 76u);
            c.A0 = c.S0;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.A1 = c.SP + 32u;
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.A2 = c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147557020u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU16(c.S2 + 40u);
            c.A1 = mem.ReadU32(c.S1 + 164u);
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 4095u;
            mem.WriteU16(c.S2 + 40u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A1 + 128u);
            c.A2 = 2148401152u;
            c.V0 = mem.ReadU16(c.V0 + 66u);
            c.A2 = c.A2 - 11048u;
            mem.WriteU16(c.S2 + 42u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A0 = c.S2 + 40u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 224u;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.S0 = c.S2 + 8u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 17u;
            // The mask again keeps the index within 0–63 words of the table.
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A1 = c.S0;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 33u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.RA = 2147557224u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.RA = 2147557236u;
            MediEvil_game.func_800A8C80(c, m);
            c.A0 = mem.ReadU32(c.S1 + 164u);
            c.V1 = mem.ReadU32(c.S2 + 0u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.S2 + 28u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.S2 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.S2 + 36u, c.V0);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.S2 + 32u);
            // Same 35 × counter >> 11 reduction applied to record+32.
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.S2 + 32u, c.V1);
            c.A0 = mem.ReadU32(c.A0 + 128u);
            c.V1 = mem.ReadU32(c.A0 + 0u);
            c.V0 = 0u;
            c.V1 = c.V1 | 4097u;
            mem.WriteU32(c.A0 + 0u, c.V1);

        // These slots are only valid if the caller filled them as described above.
        L0:
            c.RA = mem.ReadU32(c.SP + 92u);
            c.S2 = mem.ReadU32(c.SP + 88u);
            c.S1 = mem.ReadU32(c.SP + 84u);
            c.S0 = mem.ReadU32(c.SP + 80u);
            c.SP = c.SP + 96;
        }

        /// <summary>
        /// Runs the same counter, table and copy steps as func_80011B40 but with no flag test and a
        /// 104-byte frame. Its buffers therefore sit 8 bytes higher (SP+56, SP+40..48, SP+24..32),
        /// and SP+16 stays free for a fifth call argument. It ends by storing a helper's result at
        /// +24 of the object linked at +140 and returns V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011FF0_pg(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 0xA4u);
            c.SP -= 0x68u;
            mem.WriteU32(c.SP + 0x64u, c.RA);
            mem.WriteU32(c.SP + 0x60u, c.S2);
            mem.WriteU32(c.SP + 0x5Cu, c.S1);
            mem.WriteU32(c.SP + 0x58u, c.S0);
            // Here S1 holds the record and S2 the base, the reverse of the other three methods.
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.V1 = mem.ReadU32(c.S1 + 0u);
            c.V0 = ((int)c.V1 < 4608) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = c.V1 + c.V0;
                mem.WriteU32(c.S1 + 0u, c.V0);
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147557448u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.S2 = 528482304u;
            c.S0 = c.SP + 0x38u;
            c.A0 = mem.ReadU32(c.S2 + 164u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 2147557472u;
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = mem.ReadU32(c.S2 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 72u);
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 76u);
            c.A0 = c.S0;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 44u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128u);
            c.A1 = c.SP + 40u;
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.A2 = c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 48u, c.V0);
            c.RA = 2147557556u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = mem.ReadU32(c.SP + 48u);
            c.V1 = mem.ReadU16(c.S1 + 40u);
            c.A1 = mem.ReadU32(c.S2 + 164u);
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 4095u;
            mem.WriteU16(c.S1 + 40u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A1 + 128u);
            c.A2 = 2148401152u;
            c.V0 = mem.ReadU16(c.V0 + 66u);
            c.A2 = c.A2 - 11048u;
            mem.WriteU16(c.S1 + 42u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A0 = c.S1 + 40u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 224u;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S1 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.S0 = c.S1 + 8u;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 17u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S1 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 28u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            c.A1 = c.S0;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 33u;
            c.V0 = c.V0 & 63u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            c.V1 = mem.ReadU32(c.S1 + 0u);
            c.V0 = (uint)((int)c.V0 >> 5);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 32u, c.V1);
            c.RA = 2147557760u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            // SP+24..32 hold the three table sums passed to func_800A8C80.
            c.A1 = c.SP + 24u;
            c.RA = 2147557772u;
            MediEvil_game.func_800A8C80(c, m);
            c.A1 = mem.ReadU32(c.S2 + 164u);
            c.V1 = mem.ReadU32(c.S1 + 0u);
            c.V0 = mem.ReadU32(c.A1 + 36u);
            mem.WriteU32(c.S1 + 28u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 40u);
            mem.WriteU32(c.S1 + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 44u);
            mem.WriteU32(c.S1 + 36u, c.V0);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.S1 + 32u);
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.S1 + 32u, c.V1);
            // A3 is the object linked at object+140, and its word at +24 selects which helper
            // runs.
            c.A3 = mem.ReadU32(c.A1 + 140u);
            c.V0 = mem.ReadU32(c.A3 + 24u);
            // If that word is nonzero, func_8004A2E0 runs; if it is zero, func_8004A62C runs with
            // A0 = byte at +91 of the object at +8, A1 = signed halfword at +66 of the object at
            // +128, and A2 = linked object + 28.
            if (c.V0 != 0u)
            {
                c.A0 = 2148401152u;
            }
            else
            {
                c.A0 = 2148401152u;
                c.V0 = mem.ReadU32(c.A1 + 8u);
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.A0 = mem.ReadU8(c.V0 + 91u);
                c.A1 = (uint)(short)mem.ReadU16(c.V1 + 66u);
                c.A2 = c.A3 + 28u;
                c.RA = 2147557896u;
                // The jump skips func_8004A2E0, so exactly one helper runs per call.
                MediEvil_game.func_8004A62C(c, m);
                goto L0;
            }
            // Arguments for func_8004A2E0 are A0 = 2148401152 + 4144, A1 = word at +112 of the
            // object at object+8, A2 = 0, A3 = linked object + 28, and 4097 at SP+16.
            c.A0 = c.A0 + 4144u;
            c.A2 = 0u;
            c.V1 = mem.ReadU32(c.A1 + 8u);
            c.V0 = 4097u;
            // The fifth argument goes on the stack at SP+16, above the four words reserved for
            // A0–A3.
            mem.WriteU32(c.SP + 16u, c.V0);
            c.A1 = mem.ReadU32(c.V1 + 112u);
            c.A3 = c.A3 + 28u;
            c.RA = 2147557936u;
            MediEvil_game.func_8004A2E0(c, m);
        // A1 was overwritten, so the object is reread from base+164 before the helper's V0 is
        // stored at +24 of the linked object. That stored word decides the branch on the next
        // call.
        L0:
            c.V1 = mem.ReadU32(c.S2 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 140u);
            mem.WriteU32(c.V1 + 24u, c.V0);
            c.RA = mem.ReadU32(c.SP + 100u);
            c.S2 = mem.ReadU32(c.SP + 96u);
            c.S1 = mem.ReadU32(c.SP + 92u);
            c.S0 = mem.ReadU32(c.SP + 88u);
            // V0 is cleared only after the store, so the helper's result reaches memory but not
            // this method's caller.
            c.V0 = 0u;
            c.SP = c.SP + 104;
        }
    }
}
