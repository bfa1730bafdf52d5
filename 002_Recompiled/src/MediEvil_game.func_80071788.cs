/*
 * Runs a per-call command script for the state record at 0x800F0FDC, moves two position blocks
 * toward their targets, then builds and queues shaded polygons for a vertex mesh. Nothing past the
 * entry test runs unless the enable word at +0x98 is nonzero and the packet cursor at scratchpad
 * 0x1F800010 is below a limit picked by the index at 0x1F800004. The script stage reads 8-byte
 * commands and sets fields that the later stages read: block targets and modes, a depth range, two
 * colour triplets, a phase step and an invert byte. Block 0's integer coordinates become rotation
 * angles and block 1's feed the transform loaded into the GTE. The mesh stages displace each
 * vertex and give it an intensity, project triangles and quads, link the packets into
 * ordering-table slots 1 and 2, and write the advanced cursor back to 0x1F800010.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    #pragma warning disable CS8632
    #pragma warning disable CS8625
    #pragma warning disable CS0219


    /// <summary>
    /// Follows the guest MIPS conventions: arguments and results travel in CpuContext registers,
    /// and data lives in guest memory reached through PSMemory. The callee-saved registers S0-S7,
    /// FP and RA are spilled into the top of a 0xF0-byte frame and reloaded at Epilogue. Below
    /// them, the frame holds scratch vectors and buffers at SP+0x10 to SP+0xC0 that the called
    /// routines fill or read. The state base 0x800F0FDC is rebuilt from constants more than once,
    /// because the calls overwrite A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071788(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Holds each 64-bit signed product before it is split into LO and HI, matching what a MIPS
        // mult leaves behind.
        long product;
        // The frame must stay 0xF0 bytes so that the save slots at +0xC8..+0xEC line up with the
        // reloads at Epilogue.
        c.SP -= 0xF0u;
        // A0 becomes the state base 0x800F0FDC. From it, +0x98 is the enable word, +0xA0 the
        // command pointer, +0xAC and +0xD8 the two 44-byte motion blocks, +0x104/+0x108 the depth
        // range, +0x10C/+0x110 colour triplets, +0x114 the phase step and +0x116 the invert byte.
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 + 0xFDCu;
        mem.WriteU32(c.SP + 0xECu, c.RA);
        mem.WriteU32(c.SP + 0xE8u, c.FP);
        mem.WriteU32(c.SP + 0xE4u, c.S7);
        mem.WriteU32(c.SP + 0xE0u, c.S6);
        mem.WriteU32(c.SP + 0xDCu, c.S5);
        mem.WriteU32(c.SP + 0xD8u, c.S4);
        mem.WriteU32(c.SP + 0xD4u, c.S3);
        mem.WriteU32(c.SP + 0xD0u, c.S2);
        mem.WriteU32(c.SP + 0xCCu, c.S1);
        mem.WriteU32(c.SP + 0xC8u, c.S0);
        // A zero enable word sends control straight to Epilogue. The script's stop command is the
        // only code here that clears it.
        c.V0 = mem.ReadU32(c.A0 + 0x98u);
        if (c.V0 == 0u)
        {
            c.V0 = 0x800F0000u;
        }
        else
        {
            // Reads the limit from the word table at 0x800EDDFC, indexed by the word at 0x1F800004
            // times 4. Work goes on only if the packet cursor at 0x1F800010 is below that limit,
            // compared unsigned. For example, with index 1 the limit comes from 0x800EDE00.
            c.V0 = 0x800F0000u;
            c.V1 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V1 + 0x4u);
            c.V0 -= 0x2204u;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 0x10u);
            c.V1 = mem.ReadU32(c.V1);
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S5 = c.A0 + 0xD8u;
            }
            else
            {
                // S5 points at motion block 1 (+0xD8) and S4 at block 0 (+0xAC). S2 is the state
                // base. S6 is the step multiplier: 1 means advance one command and keep running
                // this call, while 0 means stop and leave the pointer where it is.
                c.S5 = c.A0 + 0xD8u;
                c.S4 = c.A0 + 0xACu;
                c.S6 = 1u;
                c.S2 = c.A0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Commands are 8 bytes: a u16 opcode at +0 and up to three halfword arguments
                    // at +2, +4 and +6. An opcode of 27 or more skips the switch and is simply
                    // stepped over.
                    c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                    c.V1 = mem.ReadU16(c.V0);
                    c.V0 = (uint)(c.V1 < 27u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x800C0000u;
                    }
                    else
                    {
                        // Each handler address comes from a 4-byte table at 0x800C6660 indexed by
                        // the opcode. For example, opcode 5 reads its entry at 0x800C6674. The
                        // switch then turns that address into a local label.
                        c.V0 = 0x800C0000u;
                        c.V0 += 0x6660u;
                        c.V1 <<= 2;
                        c.V1 += c.V0;
                        c.V0 = mem.ReadU32(c.V1);
                        switch (c.V0)
                        {
                            case 0x80071840u: goto L0x80071840;
                            case 0x8007187Cu: goto L0x8007187C;
                            case 0x800718B8u: goto L0x800718B8;
                            case 0x8007191Cu: goto L0x8007191C;
                            case 0x8007193Cu: goto L0x8007193C;
                            case 0x80071988u: goto L0x80071988;
                            case 0x80071A1Cu: goto L0x80071A1C;
                            case 0x80071A48u: goto L0x80071A48;
                            case 0x80071A74u: goto L0x80071A74;
                            case 0x80071AB8u: goto L0x80071AB8;
                            case 0x80071ADCu: goto L0x80071ADC;
                            case 0x80071AF0u: goto L0x80071AF0;
                            case 0x80071B0Cu: goto L0x80071B0C;
                            case 0x80071B4Cu: goto L0x80071B4C;
                            case 0x80071B80u: goto L0x80071B80;
                            case 0x80071BB4u: goto L0x80071BB4;
                            case 0x80071BF4u: goto L0x80071BF4;
                            case 0x80071C28u: goto L0x80071C28;
                            case 0x80071C5Cu: goto L0x80071C5C;
                            case 0x80071C9Cu: goto L0x80071C9C;
                            case 0x80071D18u: goto L0x80071D18;
                            case 0x80071D24u: goto L0x80071D24;
                            case 0x80071D48u: goto L0x80071D48;
                            case 0x80071D50u: goto L0x80071D50;
                            case 0x80073268u: goto L0x80073268;
                            case 0x80073290u: goto L0x80073290;
                            case 0x800732B8u: goto L0x800732B8;
                            case 0x800732E0u: goto L0x800732E0;
                            case 0x80073308u: goto L0x80073308;
                            case 0x80073330u: goto L0x80073330;
                            case 0x80073358u: goto L0x80073358;
                            case 0x80073380u: goto L0x80073380;
                            // A table entry that matches none of the listed addresses is passed to
                            // Dispatcher.Call, and the method returns right after it.
                            default:
                            {
                                Dispatcher.Call(c, m, c.V0);
                                return;
                            }
                        }
                    // Stores the three signed arguments, each shifted left 16, as block 1's x, y
                    // and z words. Each word is 16.16 fixed point, so an argument of -3 becomes
                    // 0xFFFD0000.
                    L0x80071840:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x4u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x8u, c.V0);
                        goto L0x80071D50;
                    // Does the same as the block 1 handler, but writes block 0's x, y and z.
                    L0x8007187C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x4u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x8u, c.V0);
                        goto L0x80071D50;
                    // Argument 1 picks a block by index, and argument 2 and argument 3 go to that
                    // block's +0x22 and +0x24 halfwords. The shift-and-add chain multiplies the
                    // index by 44: 2v+v=3v, <<2 gives 12v, minus v gives 11v, <<2 gives 44v. Index
                    // 0 therefore lands at 0xCE/0xD0 in block 0, and index 1 lands at 0xFA/0xFC in
                    // block 1. In the motion loop, +0x22 is the mode parameter and +0x24 the speed
                    // ceiling.
                    L0x800718B8:
                        c.A0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x2u);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 2;
                        c.V0 -= c.V1;
                        c.V0 <<= 2;
                        c.V1 = mem.ReadU16(c.A0 + 0x4u);
                        c.V0 += c.S2;
                        mem.WriteU16(c.V0 + 0xCEu, (ushort)c.V1);
                        c.A0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x2u);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 2;
                        c.V0 -= c.V1;
                        c.V0 <<= 2;
                        c.V1 = mem.ReadU16(c.A0 + 0x6u);
                        c.V0 += c.S2;
                        mem.WriteU16(c.V0 + 0xD0u, (ushort)c.V1);
                        goto L0x80071D50;
                    // Stores the two signed arguments as the depth range. +0x104 is subtracted
                    // from every projected depth, and the result is capped at +0x108. Their
                    // difference is also the divisor for the vertex intensity.
                    L0x8007191C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        mem.WriteU32(c.S2 + 0x104u, c.V1);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4u);
                        mem.WriteU32(c.S2 + 0x108u, c.V0);
                        goto L0x80071D50;
                    // ANDs block 0's x, y and z words with each argument shifted left 16. This
                    // clears the fraction bits and masks the integer part. For example, mask
                    // 0x00FF turns 0x01234567 into 0x00230000.
                    L0x8007193C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.A0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V0 = mem.ReadU32(c.S4);
                        c.V1 <<= 16;
                        c.V0 &= c.V1;
                        mem.WriteU32(c.S4, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x4u);
                        c.V0 = mem.ReadU32(c.S4 + 0x4u);
                        c.A0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 <<= 16;
                        c.V0 &= c.V1;
                        mem.WriteU32(c.S4 + 0x4u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x6u);
                        c.V1 = mem.ReadU32(c.S4 + 0x8u);
                        c.V0 <<= 16;
                        c.V1 &= c.V0;
                        mem.WriteU32(c.S4 + 0x8u, c.V1);
                        goto L0x80071D50;
                    // Sets the per-vertex phase. The header pointer at state+0x4 gives the count
                    // at +0x4 and, through +0xC, the vertex list with 8 bytes per vertex. The
                    // entry array at state+0x14 uses 16 bytes per entry. A count of zero skips the
                    // loop but still stores the phase step.
                    L0x80071988:
                        c.V0 = mem.ReadU32(c.S2 + 0x4u);
                        c.S3 = mem.ReadU32(c.S2 + 0x14u);
                        c.V1 = mem.ReadU32(c.V0 + 0xCu);
                        c.V0 = mem.ReadU16(c.V0 + 0x4u);
                        c.V1 = mem.ReadU32(c.V1);
                        if (c.V0 == 0u)
                        {
                            c.S0 = 0u;
                        }
                        else
                        {
                            c.S0 = 0u;
                            c.S1 = c.V1;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)(short)mem.ReadU16(c.S1);
                                // Squares the vertex's halfwords at +0 and +4 and passes their sum
                                // in A0 to func_8009B1AC. The phase is then built from that
                                // routine's V0 result.
                                product = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = c.LO;
                                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x4u);
                                product = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.A3 = c.LO;
                                c.A0 = c.V1 + c.A3;
                                c.RA = 0x800719D0u;
                                func_8009B1AC(c, m);
                                c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x2u);
                                c.S1 += 0x8u;
                                // Shifts the func_8009B1AC result right by argument 1, arithmetic,
                                // and keeps 6 bits. The phase therefore runs 0..63; for example,
                                // 0x3A5 >> 4 = 0x3A. The count is read again from the header on
                                // each pass, so the loop follows any change to it.
                                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                                c.V0 &= 0x3Fu;
                                mem.WriteU16(c.S3, (ushort)c.V0);
                                c.V0 = mem.ReadU32(c.S2 + 0x4u);
                                c.S0 += 1u;
                                c.V0 = mem.ReadU16(c.V0 + 0x4u);
                                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S3 += 0x10u;
                            }
                            c.S3 += 0x10u;
                        }
                        // Argument 2 becomes the phase step at +0x114. The vertex pass adds it to
                        // every phase on each call.
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = mem.ReadU16(c.V0 + 0x4u);
                        mem.WriteU16(c.S2 + 0x114u, (ushort)c.V0);
                        goto L0x80071D50;
                    // Copies the low byte of each argument halfword into the colour triplet at
                    // +0x10C..+0x10E. A primitive uses this triplet when its flag word equals 1.
                    L0x80071A1C:
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = mem.ReadU8(c.V1 + 0x2u);
                        mem.WriteU8(c.S2 + 0x10Cu, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.V1 + 0x4u);
                        mem.WriteU8(c.S2 + 0x10Du, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.V1 + 0x6u);
                        mem.WriteU8(c.S2 + 0x10Eu, (byte)c.V0);
                        goto L0x80071D50;
                    // Fills the second triplet at +0x110..+0x112, which primitives with any other
                    // flag value use.
                    L0x80071A48:
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = mem.ReadU8(c.V1 + 0x2u);
                        mem.WriteU8(c.S2 + 0x110u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.V1 + 0x4u);
                        mem.WriteU8(c.S2 + 0x111u, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.V1 + 0x6u);
                        mem.WriteU8(c.S2 + 0x112u, (byte)c.V0);
                        goto L0x80071D50;
                    // Shifts each byte of the +0x10C triplet right by its own argument; a shift of
                    // 1 halves 0x80 to 0x40. The shift count is masked to 5 bits, so any count of
                    // 8 or more up to 31 clears the byte.
                    L0x80071A74:
                        c.A0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = mem.ReadU8(c.S2 + 0x10Cu);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x2u);
                        c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                        mem.WriteU8(c.S2 + 0x10Cu, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.S2 + 0x10Du);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x4u);
                        c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                        mem.WriteU8(c.S2 + 0x10Du, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.S2 + 0x10Eu);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x6u);
                        c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                        mem.WriteU8(c.S2 + 0x10Eu, (byte)c.V0);
                        goto L0x80071D50;
                    // The invert byte becomes 0xFF for any nonzero argument and 0 otherwise. Every
                    // computed intensity is XORed with it, so 0xFF turns 222 into 33.
                    L0x80071AB8:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        if (c.V0 == 0u)
                        {
                            c.V1 = 0u;
                        }
                        else
                        {
                            c.V1 = 0u;
                            c.V1 = 0xFFu;
                        }
                        mem.WriteU8(c.S2 + 0x116u, (byte)c.V1);
                        goto L0x80071D50;
                    // Loads the countdown that the wait command's counter mode uses, at +0xAA.
                    L0x80071ADC:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = mem.ReadU16(c.V0 + 0x2u);
                        mem.WriteU16(c.S2 + 0xAAu, (ushort)c.V0);
                        goto L0x80071D50;
                    // Marks a loop start. +0xA4 records the address of the next command and +0xA8
                    // the repeat count from argument 1.
                    L0x80071AF0:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = c.V0 + 0x8u;
                        mem.WriteU32(c.S2 + 0xA4u, c.V1);
                        c.V0 = mem.ReadU16(c.V0 + 0x2u);
                        mem.WriteU16(c.S2 + 0xA8u, (ushort)c.V0);
                        goto L0x80071D50;
                    // Loop end. With a nonzero argument it always jumps back. With zero, it
                    // decrements the count and jumps back only while the count, read as a signed
                    // 16-bit value, stays positive. A count of 3 gives 2 (back), then 1 (back),
                    // then 0 (stop), so the body runs 3 times. Once stopped, the pointer stays on
                    // this command. Each later call decrements to 0xFFFF, which is negative, and
                    // stops again.
                    L0x80071B0C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = mem.ReadU16(c.S2 + 0xA8u);
                            c.V0 -= 1u;
                            mem.WriteU16(c.S2 + 0xA8u, (ushort)c.V0);
                            c.V0 <<= 16;
                            if ((int)c.V0 <= 0)
                            {
                                goto EndScript;
                            }
                        }
                        // Writes the target minus 8, because the shared advance at L0x80071D50
                        // adds 8 before the next fetch.
                        c.V0 = mem.ReadU32(c.S2 + 0xA4u);
                        c.V0 -= 0x8u;
                        goto SetCommandPointer;
                    // Sets block 1's target x, y and z from the three arguments as 16.16 words at
                    // +0x10..+0x18, and sets mode 1. The two handlers below differ only in setting
                    // mode 2 or mode 3.
                    L0x80071B4C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 1u;
                        goto StoreMoveA;
                    L0x80071B80:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 2u;
                        goto StoreMoveA;
                    L0x80071BB4:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S5 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 3u;
                    // Shared tail that stores the mode halfword at +0x20 and the z target. A
                    // nonzero mode starts the motion loop working on that block.
                    StoreMoveA:
                        mem.WriteU16(c.S5 + 0x20u, (ushort)c.V0);
                        c.V1 <<= 16;
                        mem.WriteU32(c.S5 + 0x18u, c.V1);
                        goto L0x80071D50;
                    // Sets block 0's target the same way. This handler gives mode 1 and the next
                    // two give modes 2 and 3.
                    L0x80071BF4:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 1u;
                        goto StoreMoveB;
                    L0x80071C28:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 2u;
                        goto StoreMoveB;
                    L0x80071C5C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x10u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V0 <<= 16;
                        mem.WriteU32(c.S4 + 0x14u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
                        c.V0 = 3u;
                    StoreMoveB:
                        mem.WriteU16(c.S4 + 0x20u, (ushort)c.V0);
                        c.V1 <<= 16;
                        mem.WriteU32(c.S4 + 0x18u, c.V1);
                        goto L0x80071D50;
                    // Wait command, chosen by argument 1. A value of 1 waits until block 1's mode
                    // is 0, and 0 waits on block 0's mode. A value of 2 decrements the +0xAA
                    // counter and waits until it reaches zero. Negative values and values of 3 or
                    // more do not wait and advance at once.
                    L0x80071C9C:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V0 = 1u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                if (c.V1 != 0u)
                                {
                                    goto L0x80071D50;
                                }
                                goto WaitMoveB;
                            }
                            if (c.V1 != c.V0)
                            {
                                goto L0x80071D50;
                            }
                            goto WaitCounter;
                        }
                        c.V0 = mem.ReadU16(c.S5 + 0x20u);
                        goto TestWait;
                    WaitMoveB:
                        c.V0 = mem.ReadU16(c.S4 + 0x20u);
                        goto TestWait;
                    // Checks the decremented counter. Starting from 3, the first call gives 2 and
                    // stops, the second gives 1 and stops, and the third reaches 0 and moves on. A
                    // starting value of 0 wraps to 0xFFFF and waits 65535 more calls.
                    WaitCounter:
                        c.V0 = mem.ReadU16(c.S2 + 0xAAu);
                        c.V0 -= 1u;
                        mem.WriteU16(c.S2 + 0xAAu, (ushort)c.V0);
                        c.V0 <<= 16;
                    TestWait:
                        if (c.V0 == 0u)
                        {
                            goto L0x80071D50;
                        }
                    // Clearing S6 makes the advance step add 0, so the same command runs again on
                    // the next call and nothing more runs this call.
                    EndScript:
                        c.S6 = 0u;
                        goto L0x80071D50;
                    // Restarts the script. The word at +0x9C is the address of the first command.
                    L0x80071D18:
                        c.V0 = mem.ReadU32(c.S2 + 0x9Cu);
                        c.V0 -= 0x8u;
                        goto SetCommandPointer;
                    // Jumps to command number argument 1 counted from the script start, using 8
                    // bytes per command. For example, argument 3 leads to start + 0x18.
                    L0x80071D24:
                        c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x2u);
                        c.V0 = mem.ReadU32(c.S2 + 0x9Cu);
                        c.V1 <<= 3;
                        c.V0 += c.V1;
                        c.V0 -= 0x8u;
                    SetCommandPointer:
                        mem.WriteU32(c.S2 + 0xA0u, c.V0);
                        goto L0x80071D50;
                    // Clears the enable word so that later calls return at the entry test. It
                    // exits through Epilogue without advancing the pointer or doing the motion or
                    // mesh work.
                    L0x80071D48:
                        mem.WriteU32(c.S2 + 0x98u, 0u);
                        goto Epilogue;
                    }
                // Adds S6 × 8 to the command pointer. When S6 is 0, the loop ends and the
                // unchanged pointer is written back below. Otherwise the next command runs in the
                // same call.
                L0x80071D50:
                    c.V0 = mem.ReadU32(c.S2 + 0xA0u);
                    c.V1 = c.S6 << 3;
                    c.V0 += c.V1;
                    if (c.S6 == 0u)
                    {
                        break;
                    }
                    mem.WriteU32(c.S2 + 0xA0u, c.V0);
                }
                mem.WriteU32(c.S2 + 0xA0u, c.V0);
                // Sets up the motion loop. S3 walks the blocks' x words starting at block 0
                // (0x800F1088 = base + 0xAC), and S0 sits 8 bytes further so that the y, z,
                // target, mode, parameter, ceiling and speed fields are reached from it. The
                // zeroed stack words are part of the per-block offsets added to the targets, 16
                // bytes per block starting at SP+0x28.
                c.S2 = 0u;
                c.V0 = 0x800F0000u;
                c.S3 = c.V0 + 0x1088u;
                c.S0 = c.S3 + 0x8u;
                mem.WriteU32(c.SP + 0x2Cu, 0u);
                mem.WriteU32(c.SP + 0x30u, 0u);
                mem.WriteU32(c.SP + 0x38u, 0u);
                mem.WriteU32(c.SP + 0x3Cu, 0u);
                mem.WriteU32(c.SP + 0x40u, 0u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A block whose mode halfword is 0 is left unchanged.
                    c.V0 = mem.ReadU16(c.S0 + 0x18u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S2 << 4;
                    }
                    else
                    {
                        c.V0 = c.S2 << 4;
                        // Builds the signed integer offset to the target for each axis: (target +
                        // stack offset − position) >> 16. The results are stored at SP+0x18..0x20
                        // and squared along the way. For example, a target of 0x00140000 against a
                        // position of 0x000A0000 gives 10.
                        c.A1 = c.SP + 0x28u;
                        c.A1 += c.V0;
                        c.V0 = mem.ReadU32(c.S0 + 0x8u);
                        c.V1 = mem.ReadU32(c.A1);
                        c.A0 = mem.ReadU32(c.S3);
                        c.V0 += c.V1;
                        c.V0 -= c.A0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        mem.WriteU32(c.SP + 0x18u, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 0xCu);
                        c.V1 = mem.ReadU32(c.A1 + 0x4u);
                        c.A0 = mem.ReadU32(c.S0 - 0x4u);
                        c.V0 += c.V1;
                        c.A3 = c.LO;
                        c.V0 -= c.A0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        mem.WriteU32(c.SP + 0x1Cu, c.V0);
                        c.V1 = mem.ReadU32(c.A1 + 0x8u);
                        c.V0 = mem.ReadU32(c.S0 + 0x10u);
                        c.A0 = mem.ReadU32(c.S0);
                        c.V0 += c.V1;
                        c.A2 = c.LO;
                        c.V0 -= c.A0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        mem.WriteU32(c.SP + 0x20u, c.V0);
                        c.A0 = c.A3 + c.A2;
                        c.V1 = c.LO;
                        c.A0 += c.V1;
                        c.RA = 0x80071E18u;
                        // func_8009B1AC receives the sum of the three squares in A0. Its V0
                        // result, kept in S1, drives the speed rules below.
                        func_8009B1AC(c, m);
                        c.A0 = c.SP + 0x18u;
                        c.A1 = c.A0;
                        c.S1 = c.V0;
                        c.RA = 0x80071E28u;
                        // func_800A4B9C is handed the offset vector at SP+0x18 as both arguments.
                        // The stepping code later multiplies whatever it leaves there by the
                        // speed.
                        func_800A4B9C(c, m);
                        // Dispatches on the mode. Mode 1 goes to EaseSpeed, mode 2 to the code
                        // after the branch, and mode 3 to ApproachSpeed. Any other mode goes to
                        // ClampSpeed with speed 0, so the block stores a zero speed and does not
                        // move.
                        c.V1 = mem.ReadU16(c.S0 + 0x18u);
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 1u;
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = 0u;
                                    goto EaseSpeed;
                                }
                                c.A0 = 0u;
                                goto ClampSpeed;
                            }
                            c.V0 = 3u;
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0u;
                                goto ApproachSpeed;
                            }
                            c.A0 = 0u;
                            goto ClampSpeed;
                        // Mode 1 starts from the stored speed, or 0x10000 (1.0) when it is 0. It
                        // then multiplies by (parameter + 1) and divides by the parameter. For
                        // example, 0x20000 with parameter 3 gives 0x2AAAA. With parameter 0, LO
                        // keeps the product, so the speed stays the same.
                        EaseSpeed:
                            c.A0 = mem.ReadU32(c.S0 + 0x20u);
                            if (c.A0 == 0u)
                            {
                                c.A0 = 0x10000u;
                            }
                            else
                            {
                                c.V0 = mem.ReadU16(c.S0 + 0x1Au);
                                c.V1 = c.V0 + 1u;
                                product = (long)(int)c.A0 * (long)(int)c.V1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = c.LO;
                                if (c.V0 != 0u)
                                {
                                    if (c.V1 == 0x80000000u && c.V0 == uint.MaxValue)
                                    {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                                    }
                                }
                                c.A0 = c.LO;
                            }
                            // Mode 1 ends (mode set to 0) when the func_8009B1AC result shifted
                            // left 16 is below the new speed, compared unsigned. The position
                            // still takes this last step, and it is not snapped to the target.
                            c.V0 = c.S1 << 16;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                goto ClampSpeed;
                            }
                            mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                            goto ClampSpeed;
                        }
                        // Mode 2 sets the speed to the result shifted left 16, divided unsigned by
                        // the parameter. For example, a result of 100 with parameter 4 gives
                        // 0x190000, which is above 0xFFFF, so the block keeps moving. A result of
                        // 3 gives 0xC000, so the block snaps.
                        c.V1 = mem.ReadU16(c.S0 + 0x1Au);
                        c.V0 = c.S1 << 16;
                        if (c.V1 != 0u)
                        {
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        c.A0 = c.LO;
                        c.V0 = 0xFFFFu;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto ClampSpeed;
                        }
                        // Snapping copies the target (without the stack offset) into the position,
                        // clears the mode and zeroes the speed. The step below then adds nothing.
                        c.V0 = mem.ReadU32(c.S0 + 0x8u);
                        mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                        mem.WriteU32(c.S3, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 0xCu);
                        c.V1 = mem.ReadU32(c.S0 + 0x10u);
                        c.A0 = 0u;
                        mem.WriteU32(c.S0 - 0x4u, c.V0);
                        mem.WriteU32(c.S0, c.V1);
                        goto ClampSpeed;
                    // Mode 3 moves at a fixed speed equal to the parameter shifted left 16. If the
                    // func_8009B1AC result is below the parameter, the mode is cleared and the
                    // speed takes the result unshifted. For example, parameter 8 with result 20
                    // gives 0x80000, and with result 5 gives 5.
                    ApproachSpeed:
                        c.V1 = mem.ReadU16(c.S0 + 0x1Au);
                        c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                            goto ClampSpeed;
                        }
                        c.A0 = c.V1 << 16;
                    // Limits the integer part of the speed to the ceiling at +0x24. Ceiling 6
                    // against speed 0x80000 lowers it to 0x60000. The limited speed is stored at
                    // +0x28 for the next call.
                    ClampSpeed:
                        c.V1 = mem.ReadU16(c.S0 + 0x1Cu);
                        c.V0 = (uint)((int)c.A0 >> 16);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.V1 << 16;
                        }
                        // Each vector component is multiplied by the integer speed and shifted
                        // left 4, then added to the 16.16 position. For example, a component of
                        // 2048 at speed 3 adds 2048 × 3 << 4 = 0x18000.
                        mem.WriteU32(c.S0 + 0x20u, c.A0);
                        c.V0 = mem.ReadU32(c.SP + 0x18u);
                        c.V1 = (uint)((int)c.A0 >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A3 = c.LO;
                        c.V0 = mem.ReadU32(c.SP + 0x1Cu);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = c.LO;
                        c.V0 = mem.ReadU32(c.SP + 0x20u);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.A3 << 4;
                        c.V0 = c.A0 << 4;
                        mem.WriteU32(c.SP + 0x18u, c.V1);
                        mem.WriteU32(c.SP + 0x1Cu, c.V0);
                        c.A1 = c.LO;
                        c.V0 = c.A1 << 4;
                        mem.WriteU32(c.SP + 0x20u, c.V0);
                        c.V0 = mem.ReadU32(c.S3);
                        c.V0 += c.V1;
                        mem.WriteU32(c.S3, c.V0);
                        c.V0 = mem.ReadU32(c.S0 - 0x4u);
                        c.V1 = mem.ReadU32(c.SP + 0x1Cu);
                        c.V0 += c.V1;
                        mem.WriteU32(c.S0 - 0x4u, c.V0);
                        c.V0 = mem.ReadU32(c.S0);
                        c.V1 = mem.ReadU32(c.SP + 0x20u);
                        c.V0 += c.V1;
                        mem.WriteU32(c.S0, c.V0);
                    }
                    // Runs for exactly two blocks. The 0x2C stride steps from block 0 at +0xAC to
                    // block 1 at +0xD8.
                    c.S2 += 1u;
                    c.S0 += 0x2Cu;
                    c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S3 += 0x2Cu;
                }
                c.S3 += 0x2Cu;
                // S4+2, +6 and +0xA are the high, integer halfwords of block 0's x, y and z in
                // little-endian memory. Masked to 0..4095, they form three shorts at SP+0x10 for
                // func_800A7A3C, which also receives the buffer at SP+0x48. For example, an
                // integer part of 4097 becomes 1.
                c.A0 = c.SP + 0x10u;
                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x2u);
                c.A1 = c.SP + 0x48u;
                c.V0 &= 0xFFFu;
                mem.WriteU16(c.SP + 0x10u, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x6u);
                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 0xAu);
                c.V0 &= 0xFFFu;
                c.V1 &= 0xFFFu;
                mem.WriteU16(c.SP + 0x12u, (ushort)c.V0);
                mem.WriteU16(c.SP + 0x14u, (ushort)c.V1);
                c.RA = 0x80071FFCu;
                func_800A7A3C(c, m);
                // Follows GP+0x5E0 to an object whose pointer at +0x7C leads to record P. P's
                // halfwords at +0x10, +0x16 and +0x1C are each multiplied by (block 1 z integer
                // part + 1000) and shifted right 12. For example, 0x1000 with a z part of 0 gives
                // 1000. The raw halfwords written first are overwritten by these results.
                c.A2 = mem.ReadU32(c.GP + 0x5E0u);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.A0 = mem.ReadU16(c.V0 + 0x10u);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xAu);
                c.V1 = c.A0 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 += 0x3E8u;
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU16(c.SP + 0x10u, (ushort)c.A0);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.A0 = mem.ReadU16(c.V0 + 0x16u);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xAu);
                c.V1 = c.A0 << 16;
                c.A3 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 += 0x3E8u;
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.A0 = mem.ReadU16(c.V0 + 0x1Cu);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xAu);
                c.V1 = c.A0 << 16;
                c.A1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 += 0x3E8u;
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU16(c.SP + 0x14u, (ushort)c.A0);
                c.V1 = (uint)((int)c.A3 >> 12);
                c.A0 = (uint)((int)c.A1 >> 12);
                mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
                mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
                c.T0 = c.LO;
                c.A1 = (uint)((int)c.T0 >> 12);
                mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x20u);
                // Adds P+0x20/+0x24/+0x28 to each scaled component and subtracts
                // P+0x74/+0x78/+0x7C. Only the low 16 bits of each result are kept in the SP+0x10
                // vector for func_800A4880.
                c.V1 += c.V0;
                mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x24u);
                c.A0 += c.V0;
                mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x28u);
                c.A1 += c.V0;
                mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x74u);
                c.V1 -= c.V0;
                mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x78u);
                c.A0 -= c.V0;
                mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
                c.V0 = mem.ReadU32(c.A2 + 0x7Cu);
                c.V0 = mem.ReadU16(c.V0 + 0x7Cu);
                c.A1 -= c.V0;
                mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
                // Bit 0x200000 of the word at [GP+0x470]+0x14 selects the matrix path. With it
                // set, the SP+0xA0 buffer that func_800A45E8 fills from [GP+0x474]+0x10 is then
                // passed to func_800A4F4C together with [GP+0x470]+0x74.
                c.V0 = mem.ReadU32(c.GP + 0x470u);
                c.V0 = mem.ReadU32(c.V0 + 0x14u);
                c.V1 = 0x200000u;
                c.V0 &= c.V1;
                if (c.V0 == 0u)
                {
                    c.S0 = c.SP + 0xA0u;
                }
                else
                {
                    c.S0 = c.SP + 0xA0u;
                    c.A0 = mem.ReadU32(c.GP + 0x474u);
                    c.A1 = c.S0;
                    c.A0 += 0x10u;
                    c.RA = 0x80072150u;
                    func_800A45E8(c, m);
                    c.A0 = mem.ReadU32(c.GP + 0x470u);
                    c.A1 = c.S0;
                    c.A0 += 0x74u;
                    c.RA = 0x80072160u;
                    func_800A4F4C(c, m);
                    c.A0 = c.S0;
                    goto BuildMatrix;
                }
                c.A0 = mem.ReadU32(c.GP + 0x474u);
                c.A1 = c.S0;
                c.A0 += 0x10u;
                c.RA = 0x80072178u;
                func_800A45E8(c, m);
                c.A0 = c.S0;
            // func_800A4880 takes the SP+0xA0 buffer, the vector at SP+0x10 and SP+0x5C, which
            // lies 0x14 bytes into the SP+0x48 buffer.
            BuildMatrix:
                c.A1 = c.SP + 0x10u;
                c.A2 = c.SP + 0x5Cu;
                c.RA = 0x80072188u;
                func_800A4880(c, m);
                // Adds the integer parts of block 1's x and y, minus the stack words at
                // SP+0x38/0x3C that were zeroed before the motion loop, to the words at SP+0x5C
                // and SP+0x60.
                c.S1 = c.SP + 0x48u;
                c.A0 = c.S1;
                c.S0 = c.SP + 0x68u;
                c.A1 = c.S0;
                c.A2 = mem.ReadU32(c.S5);
                c.V0 = mem.ReadU32(c.SP + 0x38u);
                c.V1 = mem.ReadU32(c.S5 + 0x4u);
                c.A3 = mem.ReadU32(c.SP + 0x3Cu);
                c.A2 -= c.V0;
                c.A2 = (uint)((int)c.A2 >> 16);
                c.V0 = mem.ReadU32(c.SP + 0x5Cu);
                c.V1 -= c.A3;
                c.V0 += c.A2;
                mem.WriteU32(c.SP + 0x5Cu, c.V0);
                c.V0 = mem.ReadU32(c.SP + 0x60u);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 += c.V1;
                mem.WriteU32(c.SP + 0x60u, c.V0);
                c.RA = 0x800721D4u;
                // Passes SP+0x48 and SP+0x68 to func_800A45E8. SP+0x68 is also the second argument
                // of func_800A4E3C below.
                func_800A45E8(c, m);
                // The same flag bit picks func_800A4E3C's first argument: [GP+0x470]+0x74 when it
                // is set, [GP+0x5E0]+0x80 otherwise. The other two arguments are SP+0x68 and
                // SP+0x48 in every case. S2 is reset here to count vertices in the next pass.
                c.A0 = mem.ReadU32(c.GP + 0x470u);
                c.V0 = mem.ReadU32(c.A0 + 0x14u);
                c.V1 = 0x200000u;
                c.V0 &= c.V1;
                if (c.V0 == 0u)
                {
                    c.A0 += 0x74u;
                }
                else
                {
                    c.A0 += 0x74u;
                    c.A1 = c.S0;
                    c.A2 = c.S1;
                    goto MultiplyMatrix;
                }
                c.A1 = c.S0;
                c.A0 = mem.ReadU32(c.GP + 0x5E0u);
                c.A2 = c.S1;
                c.A0 += 0x80u;
            MultiplyMatrix:
                c.S2 = 0u;
                c.RA = 0x80072214u;
                func_800A4E3C(c, m);
                // Loads eight words from SP+0x48 into GTE control registers 0..7. On this
                // hardware, 0..4 hold the 3×3 rotation matrix and 5..7 the translation, which
                // every Rtpt and Rtps below uses.
                c.V0 = c.SP + 0x48u;
                c.T4 = mem.ReadU32(c.V0);
                c.T5 = mem.ReadU32(c.V0 + 0x4u);
                Gte.WriteControl(0, c.T4, 0x80072220u);
                Gte.WriteControl(1, c.T5, 0x80072224u);
                c.T4 = mem.ReadU32(c.V0 + 0x8u);
                c.T5 = mem.ReadU32(c.V0 + 0xCu);
                c.T6 = mem.ReadU32(c.V0 + 0x10u);
                Gte.WriteControl(2, c.T4, 0x80072234u);
                Gte.WriteControl(3, c.T5, 0x80072238u);
                Gte.WriteControl(4, c.T6, 0x8007223Cu);
                c.T4 = mem.ReadU32(c.V0 + 0x14u);
                c.T5 = mem.ReadU32(c.V0 + 0x18u);
                Gte.WriteControl(5, c.T4, 0x80072248u);
                c.T6 = mem.ReadU32(c.V0 + 0x1Cu);
                Gte.WriteControl(6, c.T5, 0x80072250u);
                Gte.WriteControl(7, c.T6, 0x80072254u);
                // Vertex pass setup. A1 is the mesh header, T8 its vertex count at +0x4, and S3
                // the entry array at state+0x14 with 16 bytes per entry. Each entry holds the
                // phase at +0, the intensity at +4, x,y at +8 and z at +0xC. The near depth is
                // kept at SP+0xC0 because S7 gets reused later.
                c.V0 = 0x800F0000u;
                c.A0 = c.V0 + 0xFDCu;
                c.A1 = mem.ReadU32(c.A0 + 0x4u);
                c.V0 = mem.ReadU32(c.A1 + 0xCu);
                c.S7 = mem.ReadU32(c.A0 + 0x104u);
                c.V1 = mem.ReadU32(c.V0);
                mem.WriteU32(c.SP + 0xC0u, c.S7);
                c.S5 = mem.ReadU32(c.A0 + 0x108u);
                c.T8 = mem.ReadU16(c.A1 + 0x4u);
                c.S3 = mem.ReadU32(c.A0 + 0x14u);
                if (c.T8 == 0u)
                {
                    c.V0 = 0x800E0000u;
                }
                else
                {
                    c.V0 = 0x800E0000u;
                    // T1 is the phase table at 0x800DD4D8, and A3 is the depth range width (far −
                    // near) used as the intensity divisor.
                    c.T1 = c.V0 - 0x2B28u;
                    c.S7 = mem.ReadU32(c.SP + 0xC0u);
                    c.T0 = c.A0;
                    c.A1 = c.S3 + 0x4u;
                    c.A2 = c.V1;
                    c.A3 = c.S5 - c.S7;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Copies the vertex's x,y word and z halfword into its entry. Because this
                        // copy runs on every call, the y offset below is applied to fresh data
                        // each time and does not build up.
                        c.V0 = mem.ReadU32(c.A2);
                        mem.WriteU32(c.A1 + 0x4u, c.V0);
                        c.V0 = mem.ReadU16(c.A2 + 0x4u);
                        mem.WriteU16(c.A1 + 0x8u, (ushort)c.V0);
                        // Looks up the table word for the entry's phase, 4 bytes per phase, so
                        // phase 0x3A reads 0x800DD5C0.
                        c.V0 = mem.ReadU16(c.S3);
                        c.V0 <<= 2;
                        c.V0 += c.T1;
                        c.V1 = mem.ReadU32(c.V0);
                        // The shift-and-add chain multiplies by 50: 3v, then 24v, 25v, 50v. The
                        // result is kept as A0 = (50 × v) >> 16. For example, table value 0x10000
                        // gives 50, and that amount is added to the entry's y.
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 3;
                        c.V0 += c.V1;
                        c.V0 <<= 1;
                        c.A0 = (uint)((int)c.V0 >> 16);
                        // Intensity = ((A0 × 4 + 255) << 16) / range, signed. With A0 = 50 and a
                        // range of 4096, this is 455 × 65536 / 4096 = 7280. With a zero range, the
                        // division is skipped and LO keeps its previous value.
                        c.V0 = c.A0 << 2;
                        c.V0 += 0xFFu;
                        c.V0 <<= 16;
                        if (c.A3 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A3 == uint.MaxValue)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A3);
                                c.HI = (uint)((int)c.V0 % (int)c.A3);
                            }
                        }
                        c.V0 = c.LO;
                        c.S2 += 1u;
                        c.V1 = mem.ReadU16(c.A1 + 0x6u);
                        c.A2 += 0x8u;
                        c.V1 += c.A0;
                        mem.WriteU16(c.A1 + 0x6u, (ushort)c.V1);
                        mem.WriteU32(c.A1, c.V0);
                        // Advances the phase by the step and wraps it to 0..63. For example, phase
                        // 60 with step 10 becomes 6.
                        c.V0 = mem.ReadU16(c.S3);
                        c.V1 = mem.ReadU16(c.T0 + 0x114u);
                        c.A1 += 0x10u;
                        c.V0 += c.V1;
                        c.V0 &= 0x3Fu;
                        mem.WriteU16(c.S3, (ushort)c.V0);
                        c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S3 += 0x10u;
                    }
                    c.S3 += 0x10u;
                }
                // Primitive pass setup. T2 is the packet write cursor from 0x1F800010 and S2 the
                // per-primitive flag words at state+0x10. T8 is the total primitive count at
                // header +0x8, and T7 the batch stream at header +0x10.
                c.V0 = 0x800F0000u;
                c.V1 = c.V0 + 0xFDCu;
                c.T2 = 0x1F800000u;
                c.T2 = mem.ReadU32(c.T2 + 0x10u);
                c.V0 = mem.ReadU32(c.V1 + 0x4u);
                c.S2 = mem.ReadU32(c.V1 + 0x10u);
                c.T8 = mem.ReadU16(c.V0 + 0x8u);
                c.T7 = mem.ReadU32(c.V0 + 0x10u);
                if (c.T8 == 0u)
                {
                    c.S6 = c.V1;
                }
                else
                {
                    c.S6 = c.V1;
                    // SP+0x88 receives the projected depths. S1 (0x00FFFFFF) and FP (0xFF000000)
                    // split a tag word into its 24-bit link and its top byte when packets are
                    // linked.
                    c.T9 = c.SP + 0x88u;
                    c.S1 = 0xFF0000u;
                    c.S1 |= 0xFFFFu;
                    c.FP = 0xFF000000u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        // Each batch starts with a 4-byte header: a type halfword and a count
                        // halfword. Type 4 is a triangle batch and type 5 a quad batch. Any other
                        // type skips only the header and leaves T8 unchanged.
                        c.A0 = mem.ReadU16(c.T7 + 0x2u);
                        c.V0 = mem.ReadU16(c.T7);
                        c.V0 <<= 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = 4u;
                        if (c.V1 == c.V0)
                        {
                            c.T7 += 0x4u;
                        }
                        else
                        {
                            c.T7 += 0x4u;
                            c.V0 = 5u;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = c.A0 << 16;
                                goto QuadBatch;
                            }
                            c.V0 = c.A0 << 16;
                            continue;
                        }
                        // Subtracts the batch count from the remaining total. S4 counts down from
                        // count − 1 and stops at a signed 16-bit −1, so a count of 3 runs 2, 1, 0.
                        // A count of 0 goes straight to EndBatch.
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 -= c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7)
                        {
                            c.T3 = c.T2;
                            goto EndBatch;
                        }
                        c.T3 = c.T2;
                        // T3 is the start of the current packet and A1 points at its byte +7.
                        // Triangle records are 16 bytes, with vertex indices at record +0, +2 and
                        // +4, read through T7 and T6.
                        c.T6 = c.T7 + 0x4u;
                        c.A1 = c.T2 + 0x7u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Each index × 16 selects an entry from the array at state+0x14. S3,
                            // T4 and T5 are the three entries, and their +8 words (x,y then z) are
                            // the GTE inputs.
                            c.V0 = mem.ReadU16(c.T7);
                            c.A0 = mem.ReadU32(c.S6 + 0x14u);
                            c.V1 = mem.ReadU16(c.T6 - 0x2u);
                            c.V0 <<= 4;
                            c.S3 = c.A0 + c.V0;
                            c.V1 <<= 4;
                            c.T4 = c.A0 + c.V1;
                            c.V0 = mem.ReadU16(c.T6);
                            c.V1 = c.T4 + 0x8u;
                            c.V0 <<= 4;
                            c.T5 = c.A0 + c.V0;
                            c.A0 = c.S3 + 0x8u;
                            c.V0 = c.T5 + 0x8u;
                            Gte.Write(0, mem.ReadU32(c.A0));
                            Gte.Write(1, mem.ReadU32(c.A0 + 0x4u));
                            Gte.Write(2, mem.ReadU32(c.V1));
                            Gte.Write(3, mem.ReadU32(c.V1 + 0x4u));
                            Gte.Write(4, mem.ReadU32(c.V0));
                            Gte.Write(5, mem.ReadU32(c.V0 + 0x4u));
                            // Rtpt projects the three loaded vertices. GTE data registers 12..14
                            // then hold their screen positions (SXY0..2), and 17..19 their depths
                            // (SZ1..3).
                            Gte.Rtpt(12, false);
                            // A flag word of 1 selects ordering-table slot 1 and the +0x10C
                            // triplet. Any other value selects slot 2 and the +0x110 triplet.
                            c.V1 = mem.ReadU32(c.S2);
                            c.V0 = 1u;
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 2u;
                            }
                            else
                            {
                                c.A0 = 2u;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 0x10Cu;
                                goto StoreTriangle;
                            }
                            c.T0 = c.S6 + 0x110u;
                        // Screen positions go to packet +8, +0x10 and +0x18, placed after each
                        // vertex's colour word.
                        StoreTriangle:
                            mem.WriteU32(c.T3 + 0x8u, Gte.Read(12));
                            mem.WriteU32(c.T3 + 0x10u, Gte.Read(13));
                            mem.WriteU32(c.T3 + 0x18u, Gte.Read(14));
                            // A1+1, +9 and +0x11 are the x halfwords of the three positions. The
                            // triangle is dropped when all three are negative or all three are at
                            // or beyond the x limit at 0x1F800098. A dropped primitive leaves T3
                            // and A1 in place, so the next one reuses the slot.
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x1u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x9u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x11u);
                                    if ((int)c.V0 < 0)
                                    {
                                        goto NextTriangle;
                                    }
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x1u);
                            }
                            c.V1 = 0x1F800000u;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x98u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x9u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x11u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        goto NextTriangle;
                                    }
                                }
                            }
                            // Runs the same test on the y halfwords at A1+3, +0xB and +0x13,
                            // against the limit at 0x1F80009A.
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x3u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xBu);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x13u);
                                    if ((int)c.V0 < 0)
                                    {
                                        goto NextTriangle;
                                    }
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x3u);
                            }
                            c.V1 = 0x1F800000u;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x9Au);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xBu);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x13u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        goto NextTriangle;
                                    }
                                }
                            }
                            // Saves SZ1..3 at SP+0x88..0x90. The loop that follows clamps each
                            // depth, starting from the last.
                            mem.WriteU32(c.T9, Gte.Read(17));
                            mem.WriteU32(c.T9 + 0x4u, Gte.Read(18));
                            mem.WriteU32(c.T9 + 0x8u, Gte.Read(19));
                            c.S0 = 2u;
                            c.V1 = c.T9 + 0x8u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1);
                                // S7 is reloaded from SP+0xC0 on each pass because the batch loops
                                // also use it for the −1 sentinel and for products. Each depth has
                                // the near value subtracted. A negative result becomes 0, and a
                                // result above the +0x108 value is capped there.
                                c.S7 = mem.ReadU32(c.SP + 0xC0u);
                                c.V0 -= c.S7;
                                if ((int)c.V0 >= 0)
                                {
                                    mem.WriteU32(c.V1, c.V0);
                                }
                                else
                                {
                                    mem.WriteU32(c.V1, c.V0);
                                    mem.WriteU32(c.V1, 0u);
                                    goto NextTriangleDepth;
                                }
                                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    mem.WriteU32(c.V1, c.S5);
                                }
                            NextTriangleDepth:
                                c.S0 -= 1u;
                                if ((int)c.S0 < 0)
                                {
                                    break;
                                }
                                c.V1 -= 0x4u;
                            }
                            c.V1 -= 0x4u;
                            // Vertex intensity = (entry +4 word × clamped depth) >> 16, capped at
                            // 255, then XORed with the invert byte. For example, 7280 × 2000 >> 16
                            // = 222, and with the invert byte set it becomes 33.
                            c.V1 = mem.ReadU32(c.S3 + 0x4u);
                            c.V0 = mem.ReadU32(c.SP + 0x88u);
                            product = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V1 = 0xFFu;
                            }
                            c.A3 = mem.ReadU8(c.S6 + 0x116u);
                            c.V0 = mem.ReadU32(c.SP + 0x8Cu);
                            mem.WriteU8(c.SP + 0x98u, (byte)c.V1);
                            c.T1 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x98u, (byte)c.T1);
                            c.V1 = mem.ReadU32(c.T4 + 0x4u);
                            product = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.A2 = c.V1 ^ c.A3;
                            }
                            else
                            {
                                c.A2 = c.V1 ^ c.A3;
                                c.V1 = 0xFFu;
                                c.A2 = c.V1 ^ c.A3;
                            }
                            mem.WriteU8(c.SP + 0x99u, (byte)c.A2);
                            c.V1 = mem.ReadU32(c.T5 + 0x4u);
                            c.V0 = mem.ReadU32(c.SP + 0x90u);
                            product = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V1 = c.V1 ^ c.A3;
                            }
                            else
                            {
                                c.V1 = c.V1 ^ c.A3;
                                c.V1 = 0xFFu;
                                c.V1 = c.V1 ^ c.A3;
                            }
                            // A triangle whose three final intensities are all zero is dropped
                            // without writing a packet.
                            c.V0 = c.T1 & 0xFFu;
                            if (c.V0 != 0u)
                            {
                                mem.WriteU8(c.SP + 0x9Au, (byte)c.V1);
                            }
                            else
                            {
                                mem.WriteU8(c.SP + 0x9Au, (byte)c.V1);
                                c.V0 = c.A2 & 0xFFu;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.V1 & 0xFFu;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 0xFFu;
                                    if (c.V0 == 0u)
                                    {
                                        goto NextTriangle;
                                    }
                                }
                            }
                            // Each vertex colour channel is the intensity ANDed with the chosen
                            // triplet's channel. This is a bit mask, not scaling: 0xC8 & 0x80
                            // gives 0x80. The results go to packet bytes +4..6, +0xC..0xE and
                            // +0x14..0x16.
                            c.V0 = mem.ReadU8(c.SP + 0x98u);
                            c.V1 = mem.ReadU8(c.T0);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 - 0x3u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98u);
                            c.V1 = mem.ReadU8(c.T0 + 0x1u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 - 0x2u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98u);
                            c.V1 = mem.ReadU8(c.T0 + 0x2u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 - 0x1u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99u);
                            c.V1 = mem.ReadU8(c.T0);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0x5u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99u);
                            c.V1 = mem.ReadU8(c.T0 + 0x1u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0x6u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99u);
                            c.V1 = mem.ReadU8(c.T0 + 0x2u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0x7u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9Au);
                            c.V1 = mem.ReadU8(c.T0);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0xDu, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9Au);
                            c.V1 = mem.ReadU8(c.T0 + 0x1u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0xEu, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9Au);
                            c.V1 = mem.ReadU8(c.T0 + 0x2u);
                            c.V0 &= c.V1;
                            mem.WriteU8(c.A1 + 0xFu, (byte)c.V0);
                            // Links the packet into the ordering table at 0x1F80009C, using slot
                            // A0 (1 or 2) × 4. The packet tag takes the slot's 24-bit link, and
                            // the slot then points at the packet, so the packet becomes the head
                            // of that slot's list.
                            c.V0 = 0x1F800000u;
                            c.V0 = mem.ReadU32(c.V0 + 0x9Cu);
                            c.A0 <<= 2;
                            c.A0 += c.V0;
                            c.V0 = mem.ReadU32(c.T3);
                            c.V1 = mem.ReadU32(c.A0);
                            c.V0 &= c.FP;
                            c.V1 &= c.S1;
                            c.V0 |= c.V1;
                            c.V1 = c.T3 & c.S1;
                            mem.WriteU32(c.T3, c.V0);
                            c.V0 = mem.ReadU32(c.A0);
                            c.T3 += 0x1Cu;
                            c.V0 &= c.FP;
                            c.V0 |= c.V1;
                            mem.WriteU32(c.A0, c.V0);
                            // Writes the length byte 6 (six words follow the tag) at packet +3 and
                            // the command byte 0x32 at +7. That byte is the GPU's shaded
                            // three-point polygon code with the semi-transparency bit. T3 and A1
                            // have already moved on by the packet size of 0x1C.
                            c.V0 = 6u;
                            mem.WriteU8(c.A1 - 0x4u, (byte)c.V0);
                            c.V0 = 0x32u;
                            mem.WriteU8(c.A1, (byte)c.V0);
                            c.A1 += 0x1Cu;
                        // Steps to the next 16-byte record. Each record also moves the flag
                        // pointer by one word, including dropped ones; the final step comes from
                        // the add after the loop.
                        NextTriangle:
                            c.T6 += 0x10u;
                            c.T7 += 0x10u;
                            c.V0 = c.S4 - 1u;
                            c.S4 = c.V0;
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7)
                            {
                                break;
                            }
                            c.S2 += 0x4u;
                        }
                        // Covers the flag step skipped on the last pass. T2 then carries the
                        // packet cursor into the next batch.
                        c.S2 += 0x4u;
                        c.T2 = c.T3;
                        continue;
                    QuadBatch:
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 -= c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7)
                        {
                            c.T3 = c.T2;
                        }
                        else
                        {
                            c.T3 = c.T2;
                            // T6 starts 6 bytes into the record, so T6−4, T6−2 and T6 read indices
                            // 1..3. A2 points at byte +7 of the packet being built.
                            c.T6 = c.T7 + 0x6u;
                            c.A2 = c.T2 + 0x7u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // S3, T4 and T5 become the entries for indices 0..2. A1 ends up at
                                // the entry for index 3, and its +8 words feed the single
                                // projection below.
                                c.V0 = mem.ReadU16(c.T7);
                                c.A1 = mem.ReadU32(c.S6 + 0x14u);
                                c.V1 = mem.ReadU16(c.T6 - 0x4u);
                                c.A0 = mem.ReadU16(c.T6 - 0x2u);
                                c.V0 <<= 4;
                                c.S3 = c.A1 + c.V0;
                                c.V1 <<= 4;
                                c.T4 = c.A1 + c.V1;
                                c.A0 <<= 4;
                                c.T5 = c.A1 + c.A0;
                                c.A0 = c.S3 + 0x8u;
                                c.V0 = mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 0x8u;
                                c.V0 <<= 4;
                                c.A1 += c.V0;
                                c.V0 = c.A1 + 0x8u;
                                Gte.Write(0, mem.ReadU32(c.A0));
                                Gte.Write(1, mem.ReadU32(c.A0 + 0x4u));
                                Gte.Write(2, mem.ReadU32(c.V1));
                                Gte.Write(3, mem.ReadU32(c.V1 + 0x4u));
                                Gte.Write(4, mem.ReadU32(c.V0));
                                Gte.Write(5, mem.ReadU32(c.V0 + 0x4u));
                                Gte.Rtpt(12, false);
                                c.V1 = mem.ReadU32(c.S2);
                                c.V0 = 1u;
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = 2u;
                                }
                                else
                                {
                                    c.A0 = 2u;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 0x10Cu;
                                    goto StoreQuad;
                                }
                                c.T0 = c.S6 + 0x110u;
                            // The first three screen positions are saved before Rtps pushes the
                            // screen FIFO.
                            StoreQuad:
                                mem.WriteU32(c.T3 + 0x8u, Gte.Read(12));
                                mem.WriteU32(c.T3 + 0x10u, Gte.Read(13));
                                mem.WriteU32(c.T3 + 0x18u, Gte.Read(14));
                                c.V0 = c.T5 + 0x8u;
                                Gte.Write(0, mem.ReadU32(c.V0));
                                Gte.Write(1, mem.ReadU32(c.V0 + 0x4u));
                                // After Rtps, register 14 holds the fourth vertex's screen
                                // position. The depth FIFO has shifted, so registers 16..19 are
                                // now the four depths in vertex order.
                                Gte.Rtps(12, false);
                                c.V0 = c.T3 + 0x20u;
                                mem.WriteU32(c.V0, Gte.Read(14));
                                mem.WriteU32(c.T9, Gte.Read(16));
                                mem.WriteU32(c.T9 + 0x4u, Gte.Read(17));
                                mem.WriteU32(c.T9 + 0x8u, Gte.Read(18));
                                mem.WriteU32(c.T9 + 0xCu, Gte.Read(19));
                                // Drops the quad when all four x halfwords are negative or all
                                // four are at or beyond the x limit. The y test below does the
                                // same, and S0 is set to 3 so the depth loop runs four times.
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x9u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x11u);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x19u);
                                            if ((int)c.V0 < 0)
                                            {
                                                goto NextQuad;
                                            }
                                        }
                                    }
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1u);
                                }
                                c.V1 = 0x1F800000u;
                                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x98u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x9u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                goto NextQuad;
                                            }
                                        }
                                    }
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x3u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0xBu);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x13u);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1Bu);
                                            if ((int)c.V0 < 0)
                                            {
                                                goto NextQuad;
                                            }
                                        }
                                    }
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x3u);
                                }
                                c.V1 = 0x1F800000u;
                                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x9Au);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.S0 = 3u;
                                }
                                else
                                {
                                    c.S0 = 3u;
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0xBu);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x13u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1Bu);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                goto NextQuad;
                                            }
                                        }
                                    }
                                }
                                // Clamps the four depths at SP+0x88..0x94, last one first, with
                                // the same near-subtract, zero floor and far cap as the triangle
                                // path.
                                c.V1 = c.T9 + 0xCu;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU32(c.V1);
                                    c.S7 = mem.ReadU32(c.SP + 0xC0u);
                                    c.V0 -= c.S7;
                                    if ((int)c.V0 >= 0)
                                    {
                                        mem.WriteU32(c.V1, c.V0);
                                    }
                                    else
                                    {
                                        mem.WriteU32(c.V1, c.V0);
                                        mem.WriteU32(c.V1, 0u);
                                        goto NextQuadDepth;
                                    }
                                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        mem.WriteU32(c.V1, c.S5);
                                    }
                                NextQuadDepth:
                                    c.S0 -= 1u;
                                    if ((int)c.S0 < 0)
                                    {
                                        break;
                                    }
                                    c.V1 -= 0x4u;
                                }
                                c.V1 -= 0x4u;
                                // The intensities follow the triangle rules: an entry +4 word
                                // times a clamped depth, >> 16, capped at 255 and XORed with the
                                // invert byte. They are saved at SP+0x98..0x9B.
                                c.V1 = mem.ReadU32(c.S3 + 0x4u);
                                c.V0 = mem.ReadU32(c.SP + 0x88u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V1 = 0xFFu;
                                }
                                c.A3 = mem.ReadU8(c.S6 + 0x116u);
                                c.V0 = mem.ReadU32(c.SP + 0x8Cu);
                                mem.WriteU8(c.SP + 0x98u, (byte)c.V1);
                                c.T2 = c.V1 ^ c.A3;
                                mem.WriteU8(c.SP + 0x98u, (byte)c.T2);
                                c.V1 = mem.ReadU32(c.T4 + 0x4u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.T1 = c.V1 ^ c.A3;
                                }
                                else
                                {
                                    c.T1 = c.V1 ^ c.A3;
                                    c.V1 = 0xFFu;
                                    c.T1 = c.V1 ^ c.A3;
                                }
                                mem.WriteU8(c.SP + 0x99u, (byte)c.T1);
                                c.V1 = mem.ReadU32(c.A1 + 0x4u);
                                c.V0 = mem.ReadU32(c.SP + 0x90u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.A1 = c.V1 ^ c.A3;
                                }
                                else
                                {
                                    c.A1 = c.V1 ^ c.A3;
                                    c.V1 = 0xFFu;
                                    c.A1 = c.V1 ^ c.A3;
                                }
                                mem.WriteU8(c.SP + 0x9Au, (byte)c.A1);
                                c.V1 = mem.ReadU32(c.T5 + 0x4u);
                                c.V0 = mem.ReadU32(c.SP + 0x94u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.V1 = c.V1 ^ c.A3;
                                }
                                else
                                {
                                    c.V1 = c.V1 ^ c.A3;
                                    c.V1 = 0xFFu;
                                    c.V1 = c.V1 ^ c.A3;
                                }
                                // A quad whose four final intensities are all zero is dropped.
                                c.V0 = c.T2 & 0xFFu;
                                if (c.V0 != 0u)
                                {
                                    mem.WriteU8(c.SP + 0x9Bu, (byte)c.V1);
                                }
                                else
                                {
                                    mem.WriteU8(c.SP + 0x9Bu, (byte)c.V1);
                                    c.V0 = c.T1 & 0xFFu;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.A1 & 0xFFu;
                                    }
                                    else
                                    {
                                        c.V0 = c.A1 & 0xFFu;
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.V1 & 0xFFu;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 & 0xFFu;
                                            if (c.V0 == 0u)
                                            {
                                                goto NextQuad;
                                            }
                                        }
                                    }
                                }
                                // Masks the four intensities with the chosen triplet into packet
                                // bytes +4..6, +0xC..0xE, +0x14..0x16 and +0x1C..0x1E.
                                c.V0 = mem.ReadU8(c.SP + 0x98u);
                                c.V1 = mem.ReadU8(c.T0);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 - 0x3u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x98u);
                                c.V1 = mem.ReadU8(c.T0 + 0x1u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 - 0x2u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x98u);
                                c.V1 = mem.ReadU8(c.T0 + 0x2u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 - 0x1u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x99u);
                                c.V1 = mem.ReadU8(c.T0);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x5u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x99u);
                                c.V1 = mem.ReadU8(c.T0 + 0x1u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x6u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x99u);
                                c.V1 = mem.ReadU8(c.T0 + 0x2u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x7u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Au);
                                c.V1 = mem.ReadU8(c.T0);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0xDu, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Au);
                                c.V1 = mem.ReadU8(c.T0 + 0x1u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0xEu, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Au);
                                c.V1 = mem.ReadU8(c.T0 + 0x2u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0xFu, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Bu);
                                c.V1 = mem.ReadU8(c.T0);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x15u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Bu);
                                c.V1 = mem.ReadU8(c.T0 + 0x1u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x16u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.SP + 0x9Bu);
                                c.V1 = mem.ReadU8(c.T0 + 0x2u);
                                c.V0 &= c.V1;
                                mem.WriteU8(c.A2 + 0x17u, (byte)c.V0);
                                // Uses the same ordering-table insert as triangles, with the same
                                // slot picked by the flag word.
                                c.V0 = 0x1F800000u;
                                c.V0 = mem.ReadU32(c.V0 + 0x9Cu);
                                c.A0 <<= 2;
                                c.A0 += c.V0;
                                c.V0 = mem.ReadU32(c.T3);
                                c.V1 = mem.ReadU32(c.A0);
                                c.V0 &= c.FP;
                                c.V1 &= c.S1;
                                c.V0 |= c.V1;
                                c.V1 = c.T3 & c.S1;
                                mem.WriteU32(c.T3, c.V0);
                                c.V0 = mem.ReadU32(c.A0);
                                c.T3 += 0x24u;
                                c.V0 &= c.FP;
                                c.V0 |= c.V1;
                                mem.WriteU32(c.A0, c.V0);
                                // Writes the length byte 8 and command byte 0x3A, the shaded
                                // four-point polygon code with the semi-transparency bit.
                                c.V0 = 8u;
                                mem.WriteU8(c.A2 - 0x4u, (byte)c.V0);
                                c.V0 = 0x3Au;
                                mem.WriteU8(c.A2, (byte)c.V0);
                                c.A2 += 0x24u;
                            NextQuad:
                                c.T6 += 0x14u;
                                c.T7 += 0x14u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 <<= 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                if (c.V0 == c.S7)
                                {
                                    break;
                                }
                                c.S2 += 0x4u;
                            }
                            c.S2 += 0x4u;
                        }
                    // Passes the packet cursor on. The outer loop ends when the remaining
                    // primitive count reaches exactly zero.
                    EndBatch:
                        c.T2 = c.T3;
                    } while (c.T8 != 0u);
                }
                // Final linking step. T0 and T1 are again the 24-bit and top-byte masks, and A3 is
                // the ordering-table base.
                c.T0 = 0xFF0000u;
                c.T0 |= 0xFFFFu;
                c.A2 = 0x800F0000u;
                c.A2 += 0xFF4u;
                c.A0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.A0 + 0x4u);
                c.A3 = 0x1F800000u;
                c.A3 = mem.ReadU32(c.A3 + 0x9Cu);
                c.T1 = 0xFF000000u;
                c.At = 0x1F800000u;
                // Publishes the advanced packet cursor. The entry test compares this value with
                // its limit on the next call.
                mem.WriteU32(c.At + 0x10u, c.T2);
                // Selects two 32-byte packets by the index at 0x1F800004: one at 0x800F0FF4 +
                // index × 32, the other at 0x800F1034 + index × 32. For example, index 1 gives
                // 0x800F1014 and 0x800F1054.
                c.A0 <<= 5;
                c.A1 = c.A0 + c.A2;
                c.A2 += 0x40u;
                c.A0 += c.A2;
                // Inserts the first packet at the head of slot 1, ahead of everything linked
                // above. The block below does the same with the second packet for slot 2.
                c.V1 = mem.ReadU32(c.A1);
                c.V0 = mem.ReadU32(c.A3 + 0x4u);
                c.V1 &= c.T1;
                c.V0 &= c.T0;
                c.V1 |= c.V0;
                mem.WriteU32(c.A1, c.V1);
                c.V0 = mem.ReadU32(c.A3 + 0x4u);
                c.A1 &= c.T0;
                c.V0 &= c.T1;
                c.V0 |= c.A1;
                mem.WriteU32(c.A3 + 0x4u, c.V0);
                c.V1 = mem.ReadU32(c.A0);
                c.V0 = mem.ReadU32(c.A3 + 0x8u);
                c.V1 &= c.T1;
                c.V0 &= c.T0;
                c.V1 |= c.V0;
                mem.WriteU32(c.A0, c.V1);
                c.V0 = mem.ReadU32(c.A3 + 0x8u);
                c.A0 &= c.T0;
                c.V0 &= c.T1;
                c.V0 |= c.A0;
                mem.WriteU32(c.A3 + 0x8u, c.V0);
            }
        }
    // Reloads the callee-saved registers from the frame and releases the 0xF0 bytes. Both the
    // normal path and the stop command leave through here.
    Epilogue:
        c.RA = mem.ReadU32(c.SP + 0xECu);
        c.FP = mem.ReadU32(c.SP + 0xE8u);
        c.S7 = mem.ReadU32(c.SP + 0xE4u);
        c.S6 = mem.ReadU32(c.SP + 0xE0u);
        c.S5 = mem.ReadU32(c.SP + 0xDCu);
        c.S4 = mem.ReadU32(c.SP + 0xD8u);
        c.S3 = mem.ReadU32(c.SP + 0xD4u);
        c.S2 = mem.ReadU32(c.SP + 0xD0u);
        c.S1 = mem.ReadU32(c.SP + 0xCCu);
        c.S0 = mem.ReadU32(c.SP + 0xC8u);
        c.SP += 0xF0u;
        return;
    // These jump-table targets each set A3 to the packet cursor at 0x1F800010 and store T0 at
    // 0x800F1138 (0x800F10F4 + 0x44). They place 0x800F10F4 and T1 in the stack words at SP+0x10
    // and SP+0x14, call one routine, then leave through TailReturn.
    L0x80073268:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x80073288u;
        func_800B0900(c, m);
        goto TailReturn;
    L0x80073290:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x800732B0u;
        func_800B0AC0(c, m);
        goto TailReturn;
    L0x800732B8:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x800732D8u;
        func_800B0068(c, m);
        goto TailReturn;
    L0x800732E0:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x80073300u;
        func_800B0240(c, m);
        goto TailReturn;
    L0x80073308:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x80073328u;
        func_800B0CB8(c, m);
        goto TailReturn;
    L0x80073330:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x80073350u;
        func_800B0EA4(c, m);
        goto TailReturn;
    L0x80073358:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x80073378u;
        func_800B0458(c, m);
        goto TailReturn;
    L0x80073380:
        c.V0 = 0x800F0000u;
        c.A3 = 0x1F800000u;
        c.A3 = mem.ReadU32(c.A3 + 0x10u);
        c.V0 += 0x10F4u;
        mem.WriteU32(c.V0 + 0x44u, c.T0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        mem.WriteU32(c.SP + 0x14u, c.T1);
        c.RA = 0x800733A0u;
        func_800B065C(c, m);
    // Reads RA from SP+0x18 and raises SP by 0x20 before returning.
    TailReturn:
        c.RA = mem.ReadU32(c.SP + 0x18u);
        c.SP += 0x20u;
    }
    #pragma warning restore CS0219
}
