/*
 * Two near-identical routines that read fields through S0 and pack them into 16-bit halfwords at
 * offsets 2, 8 and 10 from a table position. That position is the base pointer stored in a fixed
 * memory word plus S3 times two. S1 is a bit mask choosing which fields to update, and a nonzero
 * S2 makes every update run whatever S1 holds. Each value is clamped to the width of its bit
 * field, and two of the fields are handed to func_800BC41C instead. Afterwards S4 is advanced:
 * below 24, control passes on to func_800C24C0; otherwise a short polled delay runs before the
 * saved registers and 56-byte stack frame are restored.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Expects SP to point at a 56-byte frame whose slots SP+24 to SP+48 hold S0–S5 and RA, because
    /// the exit path reloads them from there. The only difference from func_800C26C4 is the
    /// constant 0xB000 placed in A0 at entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800C26BC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = 0xB000;
        // A0 was just set to a nonzero constant, so this branch is always taken.
        if (c.A0 != 0)
        {
            // The halfword is sign-extended, so a negative value clamps to 0 and a value of 128 or
            // more clamps to 127. For example, 0xFF80 reads as -128 and gives A1 = 0, while 300
            // gives 127.
            c.V1 = (uint)(short)memory.ReadU16((c.S0 + 10));
            c.V0 = unchecked((uint)((int)(c.V1) < 128 ? 1 : 0));
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            else
            {
                if ((int)c.V1 < 0)
                {
                    c.A1 = 0;
                }
            }
        }
        // The table base is the word stored at 0x800F0000 minus 13884. Every later write reloads
        // it the same way instead of keeping it in a register.
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        // S3 counts halfwords, so S3 = 5 gives a byte offset of 10 from the base.
        c.V1 = c.S3 << 1;
        c.V1 = (uint)(c.V1 + c.V0);
        // A1 is at most 127 and fills bits 0–6, while 0xB000 supplies the upper bits. For example,
        // A1 = 127 writes 0xB07F.
        c.V0 = (uint)(c.A1 | c.A0);
        memory.WriteU16((c.V1 + 2), (ushort)c.V0);
        // Each section below follows the same gate: with S2 nonzero it always runs, and with S2
        // zero it runs only if its S1 bit is set. Both arms compute the same V0, so only the
        // S2-zero arm needs to test it.
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 128);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 128);
            if (c.V0 == 0)
            {
                goto L2;
            }
        }
        // The word at S0+28 goes in A1 and S3 with its low two bits set goes in A0. RA is loaded
        // with the emulated return address before the call.
        c.A1 = memory.ReadU32((c.S0 + 28));
        c.A0 = (uint)(c.S3 | 3);
        c.RA = 2148280124;
        func_800BC41C(c, m);
        goto L2;
        // S1 bit 65536 gates a second func_800BC41C call, passing the word at S0+32 and S3 with
        // its low three bits set.
        L2:
        if (c.S2 != 0u)
        {
            c.V0 = 65536;
        }
        else
        {
            c.V0 = 65536;
            c.V0 = (uint)(c.S1 & c.V0);
            if (c.V0 == 0)
            {
                goto L3;
            }
        }
        c.A1 = memory.ReadU32((c.S0 + 32));
        c.A0 = (uint)(c.S3 | 7);
        c.RA = 2148280156;
        func_800BC41C(c, m);
        goto L3;
        // S1 bit 131072 copies the raw halfword at S0+58 into offset 8. This runs before the
        // bit-field sections for offset 8, so those later sections overwrite parts of the copied
        // value.
        L3:
        if (c.S2 != 0u)
        {
            c.V0 = c.S3 << 1;
        }
        else
        {
            c.V0 = c.S3 << 1;
            c.V0 = 131072;
            c.V0 = (uint)(c.S1 & c.V0);
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L4;
            }
            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32((c.V1 - 13884));
        c.A0 = memory.ReadU16((c.S0 + 58));
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU16((c.V0 + 8), (ushort)c.A0);
        goto L4;
        // S1 bit 262144 copies the halfword at S0+60 into offset 10 in the same way. The 8192 and
        // 16384 sections later refine parts of it.
        L4:
        if (c.S2 != 0u)
        {
            c.V0 = c.S3 << 1;
        }
        else
        {
            c.V0 = c.S3 << 1;
            c.V0 = 262144;
            c.V0 = (uint)(c.S1 & c.V0);
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L5;
            }
            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32((c.V1 - 13884));
        c.A0 = memory.ReadU16((c.S0 + 60));
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU16((c.V0 + 10), (ushort)c.A0);
        goto L5;
        L5:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 2048);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 2048);
            if (c.V0 == 0)
            {
                goto L6;
            }
        }
        // The read is unsigned, so only the upper clamp is needed: 200 becomes 127.
        c.A1 = memory.ReadU16((c.S0 + 48));
        c.V0 = unchecked((uint)(c.A1 < 128 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 127;
        }
        // A2 contributes bit 7 (128) only when the section is forced or S1 bit 256 is set, and the
        // word at S0+36 equals 5. Otherwise it stays 0.
        if (c.S2 != 0u)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = (uint)(c.S1 & 256);
            if (c.V0 == 0)
            {
                goto L7;
            }
        }
        c.V1 = memory.ReadU32((c.S0 + 36));
        c.V0 = 5;
        if (c.V1 == c.V0)
        {
            c.A2 = 128;
        }
        goto L7;
        L7:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 8));
        c.V1 = (uint)(c.V0 & 255);
        c.V0 = (uint)(c.A1 | c.A2);
        c.V0 = c.V0 << 8;
        c.V1 = (uint)(c.V1 | c.V0);
        memory.WriteU16((c.A0 + 8), (ushort)c.V1);
        goto L6;
        L6:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 4096);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 4096);
            if (c.V0 == 0)
            {
                goto L8;
            }
        }
        // This 4-bit field is clamped to 15 and placed in bits 4–7. The mask 65295 (0xFF0F) clears
        // just those bits, so 20 clamps to 15 and becomes 0xF0.
        c.A1 = memory.ReadU16((c.S0 + 50));
        c.V0 = unchecked((uint)(c.A1 < 16 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 15;
        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 8));
        c.V1 = c.A1 << 4;
        c.V0 = (uint)(c.V0 & 65295);
        c.V0 = (uint)(c.V0 | c.V1);
        memory.WriteU16((c.A0 + 8), (ushort)c.V0);
        goto L8;
        L8:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 8192);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 8192);
            if (c.V0 == 0)
            {
                goto L9;
            }
        }
        c.A1 = memory.ReadU16((c.S0 + 52));
        c.V0 = unchecked((uint)(c.A1 < 128 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 127;
        }
        // A2 defaults to 256. When the selector applies, the word at S0+40 picks the value: 5
        // gives 512, 1 gives 0, 7 gives 768, and any other value keeps 256.
        if (c.S2 != 0u)
        {
            c.A2 = 256;
        }
        else
        {
            c.A2 = 256;
            c.V0 = (uint)(c.S1 & 512);
            if (c.V0 == 0)
            {
                goto L14;
            }
        }
        c.V1 = memory.ReadU32((c.S0 + 40));
        c.V0 = 5;
        if (c.V1 == c.V0)
        {
            c.V0 = unchecked((uint)((int)(c.V1) < 6 ? 1 : 0));
            goto L11;
        }
        // The signed compare splits the cases: below 6, only 1 can still match, since 5 was
        // handled above; at 6 or more, only 7 can match.
        c.V0 = unchecked((uint)((int)(c.V1) < 6 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                goto L12;
            }
        }
        c.V0 = 7;
        if (c.V1 == c.V0)
        {
            goto L13;
        }
        goto L14;
        L12:
        c.A2 = 0;
        goto L14;
        L13:
        c.A2 = 768;
        goto L14;
        L11:
        c.A2 = 512;
        goto L14;
        L14:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 10));
        c.V1 = (uint)(c.V0 & 63);
        c.V0 = (uint)(c.A1 | c.A2);
        c.V0 = c.V0 << 6;
        c.V1 = (uint)(c.V1 | c.V0);
        memory.WriteU16((c.A0 + 10), (ushort)c.V1);
        goto L9;
        L9:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 16384);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 16384);
            if (c.V0 == 0)
            {
                goto L15;
            }
        }
        // This 5-bit field is clamped to 31. A2 becomes 32 only when the word at S0+44 is 7; both
        // 3 and any other value leave it 0.
        c.A1 = memory.ReadU16((c.S0 + 54));
        c.V0 = unchecked((uint)(c.A1 < 32 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 31;
        }
        if (c.S2 != 0u)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = (uint)(c.S1 & 1024);
            if (c.V0 == 0)
            {
                goto L16;
            }
        }
        c.V1 = memory.ReadU32((c.S0 + 44));
        c.V0 = 3;
        if (c.V1 == c.V0)
        {
            c.V0 = 7;
        }
        else
        {
            c.V0 = 7;
            if (c.V1 == c.V0)
            {
                c.A2 = 32;
            }
        }
        goto L16;
        L16:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 10));
        c.V1 = (uint)(c.A1 | c.A2);
        c.V0 = (uint)(c.V0 & 65472);
        c.V0 = (uint)(c.V0 | c.V1);
        memory.WriteU16((c.A0 + 10), (ushort)c.V0);
        goto L15;
        L15:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 32768);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 32768);
            if (c.V0 == 0)
            {
                goto L17;
            }
        }
        // The last field is 4 bits wide, clamped to 15, and stored in the low 4 bits of offset 8
        // using the mask 65520.
        c.A1 = memory.ReadU16((c.S0 + 56));
        c.V0 = unchecked((uint)(c.A1 < 16 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 15;
        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.V1 = c.S3 << 1;
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = memory.ReadU16((c.V1 + 8));
        c.V0 = (uint)(c.V0 & 65520);
        c.V0 = (uint)(c.V0 | c.A1);
        memory.WriteU16((c.V1 + 8), (ushort)c.V0);
        goto L17;
        L17:
        c.S4 = c.S4 + 1;
        c.V0 = unchecked((uint)((int)(c.S4) < 24 ? 1 : 0));
        if (c.V0 == 0u) goto L18;
        c.S5 = c.S5 + 2;
        func_800C24C0(c, m);
        return;
        L18:
        c.S5 = c.S5 + 2;
        // This is a delay kept in stack memory: SP+20 starts at 1 and counter SP+16 starts at 0.
        // Each pass multiplies the value by 13 (v*2+v = 3v, then *4 = 12v, then +v), so after the
        // two passes it holds 169.
        c.V0 = 1;
        memory.WriteU32((c.SP + 20), c.V0);
        memory.WriteU32((c.SP + 16), 0u);
        goto L20;
        L19:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = memory.ReadU32((c.SP + 20));
        c.V0 = c.V1 << 1;
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU32((c.SP + 20), c.V0);
        c.V0 = memory.ReadU32((c.SP + 16));
        c.V0 = c.V0 + 1;
        memory.WriteU32((c.SP + 16), c.V0);
        L20:
        c.V0 = memory.ReadU32((c.SP + 16));
        c.V0 = unchecked((uint)((int)(c.V0) < 2 ? 1 : 0));
        if (c.V0 != 0u) goto L19;
        // Reloads RA and S5 down to S0 from their frame slots, then pops the 56-byte frame.
        c.RA = memory.ReadU32((c.SP + 48));
        c.S5 = memory.ReadU32((c.SP + 44));
        c.S4 = memory.ReadU32((c.SP + 40));
        c.S3 = memory.ReadU32((c.SP + 36));
        c.S2 = memory.ReadU32((c.SP + 32));
        c.S1 = memory.ReadU32((c.SP + 28));
        c.S0 = memory.ReadU32((c.SP + 24));
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Runs the same sequence as func_800C26BC, with the same frame requirement. Its only
    /// difference is the constant 0xC000 in A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800C26C4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A0 = 0xC000;
        if (c.A0 != 0)
        {
            c.V1 = (uint)(short)memory.ReadU16((c.S0 + 10));
            c.V0 = unchecked((uint)((int)(c.V1) < 128 ? 1 : 0));
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            else
            {
                if ((int)c.V1 < 0)
                {
                    c.A1 = 0;
                }
            }
        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.V1 = c.S3 << 1;
        c.V1 = (uint)(c.V1 + c.V0);
        // 0xC000 sets bits 14 and 15 above the clamped A1, so A1 = 5 writes 0xC005.
        c.V0 = (uint)(c.A1 | c.A0);
        memory.WriteU16((c.V1 + 2), (ushort)c.V0);
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 128);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 128);
            if (c.V0 == 0)
            {
                goto L23;
            }
        }
        // This call and the one after L23 get the same arguments and emulated return addresses as
        // in func_800C26BC.
        c.A1 = memory.ReadU32((c.S0 + 28));
        c.A0 = (uint)(c.S3 | 3);
        c.RA = 2148280124;
        func_800BC41C(c, m);
        goto L23;
        L23:
        if (c.S2 != 0u)
        {
            c.V0 = 65536;
        }
        else
        {
            c.V0 = 65536;
            c.V0 = (uint)(c.S1 & c.V0);
            if (c.V0 == 0)
            {
                goto L24;
            }
        }
        c.A1 = memory.ReadU32((c.S0 + 32));
        c.A0 = (uint)(c.S3 | 7);
        c.RA = 2148280156;
        func_800BC41C(c, m);
        goto L24;
        L24:
        if (c.S2 != 0u)
        {
            c.V0 = c.S3 << 1;
        }
        else
        {
            c.V0 = c.S3 << 1;
            c.V0 = 131072;
            c.V0 = (uint)(c.S1 & c.V0);
            // When the bit is clear, V0 is still set to S3<<1 before skipping the copy.
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L25;
            }
            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32((c.V1 - 13884));
        c.A0 = memory.ReadU16((c.S0 + 58));
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU16((c.V0 + 8), (ushort)c.A0);
        goto L25;
        L25:
        if (c.S2 != 0u)
        {
            c.V0 = c.S3 << 1;
        }
        else
        {
            c.V0 = c.S3 << 1;
            c.V0 = 262144;
            c.V0 = (uint)(c.S1 & c.V0);
            if (c.V0 == 0)
            {
                c.V0 = c.S3 << 1;
                goto L26;
            }
            c.V0 = c.S3 << 1;
        }
        c.V1 = 2148466688;
        c.V1 = memory.ReadU32((c.V1 - 13884));
        c.A0 = memory.ReadU16((c.S0 + 60));
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU16((c.V0 + 10), (ushort)c.A0);
        goto L26;
        L26:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 2048);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 2048);
            if (c.V0 == 0)
            {
                goto L27;
            }
        }
        // The clamp boundary is exclusive: 127 is kept, while exactly 128 becomes 127.
        c.A1 = memory.ReadU16((c.S0 + 48));
        c.V0 = unchecked((uint)(c.A1 < 128 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 127;
        }
        if (c.S2 != 0u)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = (uint)(c.S1 & 256);
            if (c.V0 == 0)
            {
                goto L28;
            }
        }
        c.V1 = memory.ReadU32((c.S0 + 36));
        c.V0 = 5;
        if (c.V1 == c.V0)
        {
            c.A2 = 128;
        }
        goto L28;
        L28:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 8));
        c.V1 = (uint)(c.V0 & 255);
        c.V0 = (uint)(c.A1 | c.A2);
        c.V0 = c.V0 << 8;
        c.V1 = (uint)(c.V1 | c.V0);
        memory.WriteU16((c.A0 + 8), (ushort)c.V1);
        goto L27;
        L27:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 4096);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 4096);
            if (c.V0 == 0)
            {
                goto L29;
            }
        }
        // A value of 15 passes unchanged and 16 becomes 15. Either way only bits 4–7 of offset 8
        // change.
        c.A1 = memory.ReadU16((c.S0 + 50));
        c.V0 = unchecked((uint)(c.A1 < 16 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 15;
        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 8));
        c.V1 = c.A1 << 4;
        c.V0 = (uint)(c.V0 & 65295);
        c.V0 = (uint)(c.V0 | c.V1);
        memory.WriteU16((c.A0 + 8), (ushort)c.V0);
        goto L29;
        L29:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 8192);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 8192);
            if (c.V0 == 0)
            {
                goto L30;
            }
        }
        c.A1 = memory.ReadU16((c.S0 + 52));
        c.V0 = unchecked((uint)(c.A1 < 128 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 127;
        }
        if (c.S2 != 0u)
        {
            c.A2 = 256;
        }
        else
        {
            c.A2 = 256;
            c.V0 = (uint)(c.S1 & 512);
            if (c.V0 == 0)
            {
                goto L35;
            }
        }
        // For a word of 7 at S0+40 with A1 = 3, A2 is 768 and offset 10 gets 771<<6 = 49344 in
        // bits 6–15.
        c.V1 = memory.ReadU32((c.S0 + 40));
        c.V0 = 5;
        if (c.V1 == c.V0)
        {
            c.V0 = unchecked((uint)((int)(c.V1) < 6 ? 1 : 0));
            goto L32;
        }
        c.V0 = unchecked((uint)((int)(c.V1) < 6 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                goto L33;
            }
        }
        c.V0 = 7;
        if (c.V1 == c.V0)
        {
            goto L34;
        }
        // A word of 6, or any value not matched above, reaches L35 with A2 still 256.
        goto L35;
        L33:
        c.A2 = 0;
        goto L35;
        L34:
        c.A2 = 768;
        goto L35;
        L32:
        c.A2 = 512;
        goto L35;
        L35:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 10));
        c.V1 = (uint)(c.V0 & 63);
        c.V0 = (uint)(c.A1 | c.A2);
        c.V0 = c.V0 << 6;
        c.V1 = (uint)(c.V1 | c.V0);
        memory.WriteU16((c.A0 + 10), (ushort)c.V1);
        goto L30;
        L30:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 16384);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 16384);
            if (c.V0 == 0)
            {
                goto L36;
            }
        }
        // For example, 40 clamps to 31. With the word at S0+44 equal to 7, the low 6 bits of
        // offset 10 become 63.
        c.A1 = memory.ReadU16((c.S0 + 54));
        c.V0 = unchecked((uint)(c.A1 < 32 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 31;
        }
        if (c.S2 != 0u)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = (uint)(c.S1 & 1024);
            if (c.V0 == 0)
            {
                goto L37;
            }
        }
        c.V1 = memory.ReadU32((c.S0 + 44));
        c.V0 = 3;
        if (c.V1 == c.V0)
        {
            c.V0 = 7;
        }
        else
        {
            c.V0 = 7;
            if (c.V1 == c.V0)
            {
                c.A2 = 32;
            }
        }
        goto L37;
        L37:
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.A0 = c.S3 << 1;
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = memory.ReadU16((c.A0 + 10));
        c.V1 = (uint)(c.A1 | c.A2);
        c.V0 = (uint)(c.V0 & 65472);
        c.V0 = (uint)(c.V0 | c.V1);
        memory.WriteU16((c.A0 + 10), (ushort)c.V0);
        goto L36;
        L36:
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(c.S1 & 32768);
        }
        else
        {
            c.V0 = (uint)(c.S1 & 32768);
            if (c.V0 == 0)
            {
                goto L38;
            }
        }
        // 0x12 clamps to 15, which replaces the low 4 bits of offset 8 and leaves bits 4–15 as
        // they were.
        c.A1 = memory.ReadU16((c.S0 + 56));
        c.V0 = unchecked((uint)(c.A1 < 16 ? 1 : 0));
        if (c.V0 == 0)
        {
            c.A1 = 15;
        }
        c.V0 = 2148466688;
        c.V0 = memory.ReadU32((c.V0 - 13884));
        c.V1 = c.S3 << 1;
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = memory.ReadU16((c.V1 + 8));
        c.V0 = (uint)(c.V0 & 65520);
        c.V0 = (uint)(c.V0 | c.A1);
        memory.WriteU16((c.V1 + 8), (ushort)c.V0);
        goto L38;
        L38:
        c.S4 = c.S4 + 1;
        c.V0 = unchecked((uint)((int)(c.S4) < 24 ? 1 : 0));
        if (c.V0 == 0u) goto L39;
        c.S5 = c.S5 + 2;
        func_800C24C0(c, m);
        return;
        L39:
        c.S5 = c.S5 + 2;
        // The delay value is written to SP+20, which sits below the saved-register slots, so the
        // restore that follows never reads it.
        c.V0 = 1;
        memory.WriteU32((c.SP + 20), c.V0);
        memory.WriteU32((c.SP + 16), 0u);
        goto L41;
        L40:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = memory.ReadU32((c.SP + 20));
        c.V0 = c.V1 << 1;
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.V0 + c.V1);
        memory.WriteU32((c.SP + 20), c.V0);
        c.V0 = memory.ReadU32((c.SP + 16));
        c.V0 = c.V0 + 1;
        memory.WriteU32((c.SP + 16), c.V0);
        L41:
        c.V0 = memory.ReadU32((c.SP + 16));
        c.V0 = unchecked((uint)((int)(c.V0) < 2 ? 1 : 0));
        if (c.V0 != 0u) goto L40;
        // Restores the registers that the frame's owner saved and releases the frame, returning to
        // the caller whose RA was stored at SP+48.
        c.RA = memory.ReadU32((c.SP + 48));
        c.S5 = memory.ReadU32((c.SP + 44));
        c.S4 = memory.ReadU32((c.SP + 40));
        c.S3 = memory.ReadU32((c.SP + 36));
        c.S2 = memory.ReadU32((c.SP + 32));
        c.S1 = memory.ReadU32((c.SP + 28));
        c.S0 = memory.ReadU32((c.SP + 24));
        c.SP = c.SP + 56;
        return;
    }
}
