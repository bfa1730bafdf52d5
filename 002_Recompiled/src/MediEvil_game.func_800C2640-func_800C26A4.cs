/*
 * Copies fields from a source record at S0 into a table of 16-bit slots, writing the slot at base
 * + S3*2, where base is the word stored at 0x800EC9C4 (0x800F0000 - 0x363C). The halfwords at
 * slot+2, +8 and +10 are written, mostly as packed bit fields with each value clamped to the width
 * of its field. S1 is a bit mask that chooses which sections run, and any nonzero S2 makes every
 * section run. After each slot S4 counts passes and S5 steps by 2; while S4 is below 24, control
 * goes on in func_800C24C0, otherwise the routine pops its 56-byte stack frame. func_800C26A4 is
 * the same tail entered with the slot+2 prefix already fixed at 0x8000.
 */
namespace Recompiled;

using static ZalriVel.Runtime.Dispatch.Dispatcher;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

#pragma warning disable CS0219, CS1981
public static partial class MediEvil_game
{
    /// <summary>
    /// Runs one pass for source record S0 and table slot S3. S0 to S5 and SP must already be set on
    /// entry, and SP must point at the frame whose saved registers the final exit restores.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void func_800C2640(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // Bit 2 of S1 selects the slot+2 field: the low 15 bits of the halfword at source+10, ORed
        // with a prefix in A0. A0 stays 0 unless the bit-8 test below chooses a prefix.
        c.V0 = (uint)((int)c.S1 & 2);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.V0 = a.ReadU16((uint)(c.S0 + 10));
            c.A0 = 0;
            // A1 keeps bits 0-14. When a prefix is chosen, A1 is clamped to 0..127 below, so it
            // cannot overlap the prefix bits.
            c.A1 = (uint)((int)c.V0 & 32767);
            c.V0 = (uint)((int)c.S1 & 8);
            if (c.S2 != 0 || c.V0 != 0)
            {
                // The halfword at source+14 minus 1, sign-extended from 16 bits, indexes seven
                // words at 0x800C7C30. A stored 0 becomes -1, which fails the unsigned < 7 test,
                // so only stored values 1 to 7 reach the table. Example: stored 3 gives index 2
                // and reads the word at 0x800C7C38.
                c.V0 = a.ReadU16((uint)(c.S0 + 14));
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
                bool inTable = c.V0 != 0;
                c.V0 = c.V1 << 2;
                if (inTable)
                {
                    c.At = 0x800C0000;
                    c.At += c.V0;
                    c.V0 = a.ReadU32((uint)(c.At + 0x7C30));
                    // The switch turns each known table word into a prefix from 0x8000 to 0xE000,
                    // in steps of 0x1000.
                    switch (c.V0)
                    {
                        case 0x800C26A4:
                            c.A0 = 0x8000;
                            break;
                        case 0x800C26AC:
                            c.A0 = 36864;
                            break;
                        case 0x800C26B4:
                            c.A0 = 40960;
                            break;
                        case 0x800C26BC:
                            c.A0 = 45056;
                            break;
                        case 0x800C26C4:
                            c.A0 = 49152;
                            break;
                        case 0x800C26CC:
                            c.A0 = 53248;
                            break;
                        case 0x800C26D4:
                            c.A0 = 57344;
                            break;
                        default:
                            // Any other table word is run as code through the dispatcher, and this
                            // method stops there, skipping every later section and the pass count.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            // With a prefix set, the field is re-read as a signed 16-bit value and clamped to
            // 0..127. Values already in range keep the A1 computed above. Example: 200 becomes
            // 127, and 0xFFF0 (-16) becomes 0.
            if (c.A0 != 0)
            {
                c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 10));
                c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A1 = 127;
                }
                else if ((int)c.V1 < 0)
                {
                    c.A1 = 0;
                }
            }
            // The slot address is the base word plus S3*2, so with S3 = 16 this write lands at
            // base+34. Example: prefix 0xA000 with a clamped 127 stores 0xA07F.
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.V1 = (uint)((int)c.S3 << 1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.V0 = (uint)((int)c.A1 | (int)c.A0);
            a.WriteU16((uint)(c.V1 + 2), (ushort)c.V0);
        }
        // Bit 128 passes the word at source+28 to func_800BC41C with A0 = S3|3. Bit 0x10000 below
        // does the same with source+32 and S3|7. RA is loaded with the address after the call, as
        // a MIPS jump-and-link would leave it.
        c.V0 = (uint)((int)c.S1 & 128);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU32((uint)(c.S0 + 28));
            c.A0 = (uint)((int)c.S3 | 3);
            c.RA = 0x800C273C;
            func_800BC41C(c, m);
        }
        // V0 starts at 0x10000 so that, when S2 is nonzero, the test below passes without looking
        // at S1.
        c.V0 = 0x00010000;
        if (c.S2 == 0)
        {
            c.V0 = (uint)((int)c.S1 & (int)c.V0);
        }
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU32((uint)(c.S0 + 32));
            c.A0 = (uint)((int)c.S3 | 7);
            c.RA = 0x800C275C;
            func_800BC41C(c, m);
        }
        // Bits 0x20000 and 0x40000 copy whole halfwords: source+58 goes to slot+8 and source+60
        // goes to slot+10. They run before the bit-field sections, so any of those sections that
        // also run overwrite their own bits of these copies.
        c.V0 = (uint)((int)c.S3 << 1);
        if (c.S2 != 0 || (c.S1 & 0x00020000) != 0)
        {
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32((uint)(c.V1 - 0x363C));
            c.A0 = a.ReadU16((uint)(c.S0 + 58));
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)(c.V0 + 8), (ushort)c.A0);
        }
        c.V0 = (uint)((int)c.S3 << 1);
        if (c.S2 != 0 || (c.S1 & 0x00040000) != 0)
        {
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32((uint)(c.V1 - 0x363C));
            c.A0 = a.ReadU16((uint)(c.S0 + 60));
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)(c.V0 + 10), (ushort)c.A0);
        }
        // Bit 0x800 fills the high byte of slot+8 with the halfword at source+48, clamped to 127.
        // It adds 128 when bit 256 is set and the word at source+36 equals 5. The read is
        // unsigned, so only an upper clamp is needed. The low byte is kept. Example: 200 plus the
        // extra bit gives (127|128)<<8 = 0xFF00.
        c.V0 = 0x800;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 48));
            c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            c.A2 = 0;
            c.V0 = (uint)((int)c.S1 & 256);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 36));
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.A2 = 128;
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 8));
            c.V1 = (uint)((int)c.V0 & 255);
            c.V0 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = c.V0 << 8;
            c.V1 = (uint)((int)c.V1 | (int)c.V0);
            a.WriteU16((uint)(c.A0 + 8), (ushort)c.V1);
        }
        // Bit 0x1000 puts the halfword at source+50, clamped to 15, into bits 4-7 of slot+8. The
        // mask 0xFF0F keeps the other twelve bits.
        c.V0 = 0x1000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 50));
            c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 15;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 8));
            c.V1 = (uint)((int)c.A1 << 4);
            c.V0 = (uint)((int)c.V0 & 65295);
            c.V0 = (uint)((int)c.V0 | (int)c.V1);
            a.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
        }
        // Bit 0x2000 builds a 10-bit value for bits 6-15 of slot+10. Its low seven bits hold
        // source+52 clamped to 127, and bits 8-9 hold a code that defaults to 256.
        c.V0 = 0x2000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 52));
            c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            c.A2 = 256;
            // With bit 512, the word at source+40 picks the code: 5 gives 512, 1 gives 0, 7 gives
            // 768, and any other value keeps 256. The < 6 split only narrows which single value is
            // compared.
            c.V0 = (uint)((int)c.S1 & 512);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 40));
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.A2 = 512;
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1;
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 0;
                        }
                    }
                    else
                    {
                        c.V0 = 7;
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 768;
                        }
                    }
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 10));
            // Bits 0-5 of slot+10 are kept. Example: source+52 = 100 and source+40 = 7 give
            // (100|768)<<6 = 0xD900.
            c.V1 = (uint)((int)c.V0 & 63);
            c.V0 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = c.V0 << 6;
            c.V1 = (uint)((int)c.V1 | (int)c.V0);
            a.WriteU16((uint)(c.A0 + 10), (ushort)c.V1);
        }
        // Bit 0x4000 fills bits 0-5 of slot+10 with source+54 clamped to 31. It adds 32 when bit
        // 1024 is set and the word at source+44 equals 7. The mask 0xFFC0 keeps the upper ten bits
        // written by the 0x2000 section.
        c.V0 = 0x4000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 54));
            c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 31;
            }
            c.A2 = 0;
            c.V0 = (uint)((int)c.S1 & 1024);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 44));
                c.V0 = 7;
                if (c.V1 == c.V0)
                {
                    c.A2 = 32;
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 10));
            c.V1 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = (uint)((int)c.V0 & 65472);
            c.V0 = (uint)((int)c.V0 | (int)c.V1);
            a.WriteU16((uint)(c.A0 + 10), (ushort)c.V0);
        }
        // Bit 0x8000 puts source+56, clamped to 15, into bits 0-3 of slot+8, and the mask 0xFFF0
        // keeps bits 4-15. Together with the 0x800 and 0x1000 sections, this packs slot+8 as
        // fields of 8, 4 and 4 bits.
        c.V0 = 0x00008000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 56));
            c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 15;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.V1 = (uint)((int)c.S3 << 1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.V1 + 8));
            c.V0 = (uint)((int)c.V0 & 65520);
            c.V0 = (uint)((int)c.V0 | (int)c.A1);
            a.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
        }
        // S4 counts passes. While it is below 24, S5 moves on by 2 and the next pass continues in
        // func_800C24C0. The exit path also steps S5, so every pass advances it by 2.
        c.S4 = c.S4 + 1;
        c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S5 = c.S5 + 2;
            func_800C24C0(c, m);
            return;
        }
        c.S5 = c.S5 + 2;
        // After the last pass, a stack word at SP+20 starts at 1 and is multiplied by 13 on each
        // of two iterations counted at SP+16, ending at 169. The multiply is done as v*2 + v, then
        // times 4, then plus v. Interrupts.Poll runs once per iteration.
        c.V0 = 1;
        a.WriteU32((uint)(c.SP + 20), c.V0);
        a.WriteU32((uint)(c.SP + 16), 0);
        while (true)
        {
            c.V0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32((uint)(c.SP + 20));
            c.V0 = (uint)((int)c.V1 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU32((uint)(c.SP + 20), c.V0);
            c.V0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = (uint)((int)c.V0 + 1);
            a.WriteU32((uint)(c.SP + 16), c.V0);
        }
        // Restores RA and S0-S5 from SP+24 through SP+48 and releases the 56-byte frame, so S0-S5
        // get back the values they had when the frame was saved.
        c.RA = a.ReadU32((uint)(c.SP + 48));
        c.S5 = a.ReadU32((uint)(c.SP + 44));
        c.S4 = a.ReadU32((uint)(c.SP + 40));
        c.S3 = a.ReadU32((uint)(c.SP + 36));
        c.S2 = a.ReadU32((uint)(c.SP + 32));
        c.S1 = a.ReadU32((uint)(c.SP + 28));
        c.S0 = a.ReadU32((uint)(c.SP + 24));
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Entry at the code address that the prefix switch maps to 0x8000. It does the slot+2 write
    /// with that prefix, then every later section of func_800C2640 unchanged. It does not test bit
    /// 2 of S1, so slot+2 is always written. A1 must already hold the low 15 bits of source+10,
    /// because an in-range value leaves A1 untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void func_800C26A4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A0 = 32768;
        // A0 was just set to a nonzero value, so this test always passes and the clamp to 0..127
        // always runs.
        if (c.A0 != 0)
        {
            c.V1 = (uint)(short)a.ReadU16((uint)(c.S0 + 10));
            c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            else if ((int)c.V1 < 0)
            {
                c.A1 = 0;
            }
        }
        // Example: source+10 = 300 with S3 = 16 stores 0x8000|127 = 0x807F at base+34.
        c.V0 = 0x800F0000;
        c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
        c.V1 = (uint)((int)c.S3 << 1);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        c.V0 = (uint)((int)c.A1 | (int)c.A0);
        a.WriteU16((uint)(c.V1 + 2), (ushort)c.V0);
        // From here on, the code matches func_800C2640 section for section, so a change to the
        // sections in either body needs the same change in the other.
        c.V0 = (uint)((int)c.S1 & 128);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU32((uint)(c.S0 + 28));
            c.A0 = (uint)((int)c.S3 | 3);
            c.RA = 0x800C273C;
            func_800BC41C(c, m);
        }
        c.V0 = 0x00010000;
        if (c.S2 == 0)
        {
            c.V0 = (uint)((int)c.S1 & (int)c.V0);
        }
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU32((uint)(c.S0 + 32));
            c.A0 = (uint)((int)c.S3 | 7);
            c.RA = 0x800C275C;
            func_800BC41C(c, m);
        }
        c.V0 = (uint)((int)c.S3 << 1);
        if (c.S2 != 0 || (c.S1 & 0x00020000) != 0)
        {
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32((uint)(c.V1 - 0x363C));
            c.A0 = a.ReadU16((uint)(c.S0 + 58));
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)(c.V0 + 8), (ushort)c.A0);
        }
        c.V0 = (uint)((int)c.S3 << 1);
        if (c.S2 != 0 || (c.S1 & 0x00040000) != 0)
        {
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32((uint)(c.V1 - 0x363C));
            c.A0 = a.ReadU16((uint)(c.S0 + 60));
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)(c.V0 + 10), (ushort)c.A0);
        }
        c.V0 = 0x800;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 48));
            c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            c.A2 = 0;
            c.V0 = (uint)((int)c.S1 & 256);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 36));
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.A2 = 128;
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 8));
            c.V1 = (uint)((int)c.V0 & 255);
            c.V0 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = c.V0 << 8;
            c.V1 = (uint)((int)c.V1 | (int)c.V0);
            a.WriteU16((uint)(c.A0 + 8), (ushort)c.V1);
        }
        c.V0 = 0x1000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 50));
            c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 15;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 8));
            c.V1 = (uint)((int)c.A1 << 4);
            c.V0 = (uint)((int)c.V0 & 65295);
            c.V0 = (uint)((int)c.V0 | (int)c.V1);
            a.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
        }
        c.V0 = 0x2000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 52));
            c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 127;
            }
            c.A2 = 256;
            c.V0 = (uint)((int)c.S1 & 512);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 40));
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.A2 = 512;
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1;
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 0;
                        }
                    }
                    else
                    {
                        c.V0 = 7;
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 768;
                        }
                    }
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 10));
            c.V1 = (uint)((int)c.V0 & 63);
            c.V0 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = c.V0 << 6;
            c.V1 = (uint)((int)c.V1 | (int)c.V0);
            a.WriteU16((uint)(c.A0 + 10), (ushort)c.V1);
        }
        c.V0 = 0x4000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 54));
            c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 31;
            }
            c.A2 = 0;
            c.V0 = (uint)((int)c.S1 & 1024);
            if (c.S2 != 0 || c.V0 != 0)
            {
                c.V1 = a.ReadU32((uint)(c.S0 + 44));
                c.V0 = 7;
                if (c.V1 == c.V0)
                {
                    c.A2 = 32;
                }
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.A0 = (uint)((int)c.S3 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.A0 + 10));
            c.V1 = (uint)((int)c.A1 | (int)c.A2);
            c.V0 = (uint)((int)c.V0 & 65472);
            c.V0 = (uint)((int)c.V0 | (int)c.V1);
            a.WriteU16((uint)(c.A0 + 10), (ushort)c.V0);
        }
        c.V0 = 0x00008000;
        c.V0 = (uint)((int)c.S1 & (int)c.V0);
        if (c.S2 != 0 || c.V0 != 0)
        {
            c.A1 = a.ReadU16((uint)(c.S0 + 56));
            c.V0 = (uint)((int)c.A1 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 15;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32((uint)(c.V0 - 0x363C));
            c.V1 = (uint)((int)c.S3 << 1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.V0 = a.ReadU16((uint)(c.V1 + 8));
            c.V0 = (uint)((int)c.V0 & 65520);
            c.V0 = (uint)((int)c.V0 | (int)c.A1);
            a.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
        }
        // The pass count and exit match func_800C2640. Below 24 passes it continues in
        // func_800C24C0; otherwise it runs the two-step multiply-by-13 loop and pops the 56-byte
        // frame.
        c.S4 = c.S4 + 1;
        c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S5 = c.S5 + 2;
            func_800C24C0(c, m);
            return;
        }
        c.S5 = c.S5 + 2;
        c.V0 = 1;
        a.WriteU32((uint)(c.SP + 20), c.V0);
        a.WriteU32((uint)(c.SP + 16), 0);
        while (true)
        {
            c.V0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32((uint)(c.SP + 20));
            c.V0 = (uint)((int)c.V1 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU32((uint)(c.SP + 20), c.V0);
            c.V0 = a.ReadU32((uint)(c.SP + 16));
            c.V0 = (uint)((int)c.V0 + 1);
            a.WriteU32((uint)(c.SP + 16), c.V0);
        }
        c.RA = a.ReadU32((uint)(c.SP + 48));
        c.S5 = a.ReadU32((uint)(c.SP + 44));
        c.S4 = a.ReadU32((uint)(c.SP + 40));
        c.S3 = a.ReadU32((uint)(c.SP + 36));
        c.S2 = a.ReadU32((uint)(c.SP + 32));
        c.S1 = a.ReadU32((uint)(c.SP + 28));
        c.S0 = a.ReadU32((uint)(c.SP + 24));
        c.SP = c.SP + 56;
    }
}
#pragma warning restore CS0219, CS1981
