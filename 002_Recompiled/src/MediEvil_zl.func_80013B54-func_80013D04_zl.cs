/*
 * Initialises the object whose address arrives in A0, working through the emulated register set c
 * and memory m that every called routine also takes. func_80013B54 saves the callee-saved
 * registers in an 80-byte stack frame and writes 1 to the object's first word. It then creates
 * several sub-objects through MediEvil_game routines and stores their results at fixed offsets in
 * the object. Finally it fills a table returned by one call with flag bits and two words from a
 * global table, then restores the registers. func_80013D04_zl repeats the second half of
 * func_80013B54, from the store at offset 256 onward, so its registers and stack frame must
 * already be set up.
 */
namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013B54(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Opens an 80-byte frame: the return address goes at SP+72, S5 to S0 go at SP+68 down
            // to SP+48, SP+16..SP+28 hold stack arguments, and SP+32..SP+40 hold a parameter
            // block.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 68u, c.S5);
            // S5 keeps the incoming object pointer for the whole method, because A0 is reused as
            // an argument for every call below.
            c.S5 = c.A0;
            c.A0 = 64u;
            c.A1 = 0u;
            c.V0 = 1u;
            a.WriteU32(c.SP + 72u, c.RA);
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 60u, c.S3);
            a.WriteU32(c.SP + 56u, c.S2);
            a.WriteU32(c.SP + 52u, c.S1);
            a.WriteU32(c.SP + 48u, c.S0);
            a.WriteU32(c.S5, c.V0);
            // Each call is preceded by loading RA with the return address the callee would see;
            // the real return happens through the C# call itself.
            c.RA = 2147564428u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 9788u;
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 8u;
            c.V0 = 60u;
            c.A3 = c.V0;
            // Stack slots SP+16 to SP+28 carry the fifth to eighth arguments (60, 0, 0, 0) after
            // A0 to A3.
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, 0u);
            a.WriteU32(c.SP + 24u, 0u);
            a.WriteU32(c.SP + 28u, 0u);
            c.RA = 2147564476u;
            MediEvil_game.func_8005C354(c, m);
            c.A0 = c.S0;
            c.A1 = 8u;
            c.A2 = 2147614720u;
            c.A2 = c.A2 - 2068u;
            c.RA = 2147564496u;
            MediEvil_game.func_80025BD8(c, m);
            c.A0 = c.S0;
            // The result of func_80025BD8 is kept at object offset 116; it is read back right
            // after the next call so its field at +12 can be aimed at the block at S5+44.
            a.WriteU32(c.S5 + 116u, c.V0);
            c.RA = 2147564508u;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = c.S5 + 44u;
            c.V1 = a.ReadU32(c.S5 + 116u);
            c.S1 = 4096u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 13732u;
            // Fills the 18-byte block at S5+44 with 4096, 0, 4096, 0 as words and a closing 4096
            // halfword; the same pattern is repeated below for the blocks at S5+188 and S5+224.
            a.WriteU32(c.S5 + 44u, c.S1);
            a.WriteU32(c.S5 + 48u, 0u);
            a.WriteU32(c.S5 + 52u, c.S1);
            a.WriteU32(c.S5 + 56u, 0u);
            a.WriteU16(c.S5 + 60u, (ushort)c.S1);
            // Each field is reached by reloading the pointer stored at V1+20, then reading words
            // at +0, +4, +8 and +12 and a halfword at +16; these are copied to object offsets 4,
            // 8, 12, 16 and 20.
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.V0 = a.ReadU32(c.V0);
            a.WriteU32(c.S5 + 4u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.S5 + 8u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S5 + 12u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A0 = 2147614720u;
            a.WriteU32(c.S5 + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.A0 = c.A0 - 2040u;
            c.V0 = a.ReadU16(c.V0 + 16u);
            c.A1 = c.S5 + 64u;
            a.WriteU16(c.S5 + 20u, (ushort)c.V0);
            c.RA = 2147564656u;
            MediEvil_game.func_80027698(c, m);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 13284u;
            c.A1 = c.S5 + 124u;
            // Keeps the returned object at S5+120 and clears bit 0 of its halfword at +8 (mask
            // 65534); for example, 0x0007 becomes 0x0006.
            a.WriteU32(c.S5 + 120u, c.V0);
            c.V1 = a.ReadU16(c.V0 + 8u);
            c.A2 = c.S5 + 4u;
            c.V1 = c.V1 & 65534u;
            a.WriteU16(c.V0 + 8u, (ushort)c.V1);
            c.RA = 2147564692u;
            MediEvil_game.func_8008D480(c, m);
            c.S2 = 2147614720u;
            c.S2 = c.S2 - 13240u;
            c.A0 = c.S2;
            c.RA = 2147564708u;
            MediEvil_game.func_80026408(c, m);
            c.A1 = c.S5 + 188u;
            c.S4 = 100u;
            a.WriteU32(c.S5 + 220u, c.V0);
            a.WriteU32(c.V0 + 12u, c.A1);
            // Stores 100 as a word at S5+184, then reads it back as a halfword into the global
            // record at S3+14788 and into its fields at +8 and +16 before func_800A4F4C is called
            // on that record.
            a.WriteU32(c.S5 + 184u, c.S4);
            c.V0 = a.ReadU16(c.S5 + 184u);
            c.S3 = 2148466688u;
            a.WriteU32(c.S5 + 188u, c.S1);
            a.WriteU32(c.S5 + 192u, 0u);
            a.WriteU32(c.S5 + 196u, c.S1);
            a.WriteU32(c.S5 + 200u, 0u);
            a.WriteU16(c.S5 + 204u, (ushort)c.S1);
            a.WriteU16(c.S3 + 14788u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S5 + 184u);
            c.S0 = c.S3 + 14788u;
            a.WriteU16(c.S0 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S5 + 184u);
            c.A0 = c.S0;
            a.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.RA = 2147564788u;
            MediEvil_game.func_800A4F4C(c, m);
            c.A0 = c.S2;
            c.RA = 2147564796u;
            // Creates a second object from the same S2 address; it is linked to the block at
            // S5+224 and saved at S5+256, and the same global record is set to 100 again before
            // the next call.
            MediEvil_game.func_80026408(c, m);
            c.A0 = c.S0;
            c.A1 = c.S5 + 224u;
            a.WriteU32(c.S5 + 256u, c.V0);
            a.WriteU32(c.V0 + 12u, c.A1);
            a.WriteU32(c.S5 + 224u, c.S1);
            a.WriteU32(c.S5 + 228u, 0u);
            a.WriteU32(c.S5 + 232u, c.S1);
            a.WriteU32(c.S5 + 236u, 0u);
            a.WriteU16(c.S5 + 240u, (ushort)c.S1);
            a.WriteU16(c.S3 + 14788u, (ushort)c.S4);
            a.WriteU16(c.A0 + 8u, (ushort)c.S4);
            a.WriteU16(c.A0 + 16u, (ushort)c.S4);
            c.RA = 2147564848u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = 5u;
            // Builds the parameter block at SP+32: bytes 5, 2 and 4, then two words taken from
            // offsets 1180 and 17544 of the structure whose pointer is read from a global word;
            // the block's address and 16 are passed as arguments.
            a.WriteU8(c.SP + 32u, (byte)(c.V0 >> 0));
            c.V0 = 2u;
            a.WriteU8(c.SP + 33u, (byte)(c.V0 >> 0));
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 8812u);
            c.V0 = 4u;
            a.WriteU8(c.SP + 34u, (byte)(c.V0 >> 0));
            c.V0 = a.ReadU32(c.V1 + 1180u);
            c.A0 = c.SP + 32u;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 17544u);
            c.A1 = 16u;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147564908u;
            MediEvil_game.func_80055BA0(c, m);
            c.A1 = 0u;
            c.A0 = c.A1;
            // The result is kept at S5+272, and both loops below re-read it on each pass.
            a.WriteU32(c.S5 + 272u, c.V0);
            // Five passes (A1 from 1 to 5) over 104-byte entries at offsets 0, 104, 208, 312 and
            // 416 of the array pointed to by field +32, setting bits 1 and 2 (OR 6) in each
            // entry's halfword at +28.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S5 + 272u);
                c.V1 = a.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = a.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 6u;
                a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                // Signed compare: the loop ends once A1 reaches 5, after the fifth entry has been
                // written.
                c.V0 = ((int)c.A1 < 5) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A0 + 104u;
            }

            c.A0 = c.A0 + 104u;
            c.A1 = 0u;
            c.V0 = 2147614720u;
            c.A2 = c.V0 - 13432u;
            // Copies two consecutive words from the global table at A2 into indices 0 and 1 (byte
            // offsets 0 and 4) of the array whose pointer is in field +8 of the S5+272 object.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU32(c.S5 + 272u);
                c.V0 = c.A1 << 2;
                c.V1 = a.ReadU32(c.V1 + 8u);
                c.A1 = c.A1 + 1u;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.V0, c.A0);
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }

            c.A2 = c.A2 + 4u;
            // Restores RA and S5 to S0 from the frame and releases its 80 bytes, so the caller
            // gets back its callee-saved registers unchanged.
            c.RA = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 80u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013D04_zl(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Expects the caller to have set S5 (object), V0 (object just created), A1 (S5+224),
            // S1 (4096), S3, S4 (100) and A0 (the global record at S3+14788), and to have built an
            // 80-byte frame with saved registers at SP+48..SP+72.
            a.WriteU32(c.S5 + 256u, c.V0);
            a.WriteU32(c.V0 + 12u, c.A1);
            a.WriteU32(c.S5 + 224u, c.S1);
            a.WriteU32(c.S5 + 228u, 0u);
            a.WriteU32(c.S5 + 232u, c.S1);
            a.WriteU32(c.S5 + 236u, 0u);
            a.WriteU16(c.S5 + 240u, (ushort)c.S1);
            a.WriteU16(c.S3 + 14788u, (ushort)c.S4);
            a.WriteU16(c.A0 + 8u, (ushort)c.S4);
            a.WriteU16(c.A0 + 16u, (ushort)c.S4);
            // From here to the end the steps match func_80013B54: the parameter block for
            // func_80055BA0, the five-entry flag loop, and the two-word copy.
            c.RA = 2147564848u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = 5u;
            a.WriteU8(c.SP + 32u, (byte)(c.V0 >> 0));
            c.V0 = 2u;
            a.WriteU8(c.SP + 33u, (byte)(c.V0 >> 0));
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 8812u);
            c.V0 = 4u;
            a.WriteU8(c.SP + 34u, (byte)(c.V0 >> 0));
            c.V0 = a.ReadU32(c.V1 + 1180u);
            c.A0 = c.SP + 32u;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 17544u);
            c.A1 = 16u;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147564908u;
            MediEvil_game.func_80055BA0(c, m);
            c.A1 = 0u;
            c.A0 = c.A1;
            a.WriteU32(c.S5 + 272u, c.V0);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S5 + 272u);
                c.V1 = a.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = a.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 6u;
                a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = ((int)c.A1 < 5) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A0 + 104u;
            }

            c.A0 = c.A0 + 104u;
            c.A1 = 0u;
            c.V0 = 2147614720u;
            c.A2 = c.V0 - 13432u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU32(c.S5 + 272u);
                c.V0 = c.A1 << 2;
                c.V1 = a.ReadU32(c.V1 + 8u);
                c.A1 = c.A1 + 1u;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.V0, c.A0);
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }

            c.A2 = c.A2 + 4u;
            // Restores registers from a frame this method did not create, so it only returns
            // correctly when the caller left the frame laid out as func_80013B54 does.
            c.RA = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 80u;
        }
    }
}
