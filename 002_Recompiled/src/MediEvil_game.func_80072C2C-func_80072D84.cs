/*
 * Links table entries into lists, allocates and frees blocks that carry a 4-byte header, and loads
 * the geometry coprocessor's matrix, light and color registers for one object. State passes
 * through CpuContext registers, the emulated stack at SP, and fixed memory areas, chiefly the area
 * at 528482304 (written base+N below), whose words at +8, +52, +56, +136 and +156 are read or
 * written here. Three entry points share one tail that splices two 32-byte-spaced table slots into
 * lists and then pops a 240-byte frame the caller built. Each method casts m to PSMemory, so any
 * other IMemory implementation throws InvalidCastException.
 */
using System;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Entry point that copies T3 into T2 and then runs the same code as func_80072C30; that T2
        /// is what gets stored at base+16. It pushes no frame of its own: it ends by restoring RA,
        /// FP and S0-S7 from a 240-byte frame the caller must already have at SP, then releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072C2C(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.T2 = c.T3;
            // A nonzero T8 hands the whole job to func_80072374 and returns at once, so neither
            // the linking nor the frame restore below runs here.
            if (c.T8 != 0u)
            {
                func_80072374(c, m);
                return;
            }
            // T0 becomes 16711680 | 65535 = 16777215, a mask for the low 24 bits; T1 below is
            // 4278190080, its complement covering the top 8 bits.
            c.T0 = 16711680u;
            c.T0 |= 65535u;
            // A2 is a table base; the index read from base+4 is shifted left by 5, so slots are 32
            // bytes apart, giving A1 = table + index*32 and A0 = table + 64 + index*32. For index
            // 2, A1 = table + 64 and A0 = table + 128.
            c.A2 = 2148466688u;
            c.A2 += 4084u;
            c.A0 = 528482304u;
            c.A0 = memory.ReadU32(c.A0 + 4u);
            // A3 is the pointer at base+156; its words at +4 and +8 act as list heads whose low 24
            // bits hold a link.
            c.A3 = 528482304u;
            c.A3 = memory.ReadU32(c.A3 + 156u);
            c.T1 = 4278190080u;
            c.At = 528482304u;
            // Stores T2 at base+16 before the list updates; in func_80072C30 and func_80072C38 T2
            // is whatever the caller left there.
            memory.WriteU32(c.At + 16u, c.T2);
            c.A0 <<= 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 += c.A2;
            // Splices the slot at A1 in front of the list at A3+4: the slot keeps its top byte and
            // takes the head's old low 24 bits, then the head keeps its top byte and takes the low
            // 24 bits of A1's address.
            c.V1 = memory.ReadU32(c.A1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A1, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.A1 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A1;
            memory.WriteU32(c.A3 + 4u, c.V0);
            // Same splice for the slot at A0 into the list at A3+8.
            c.V1 = memory.ReadU32(c.A0);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A0, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.A0 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A0;
            memory.WriteU32(c.A3 + 8u, c.V0);
            // Restores the caller's saved registers from the 240-byte frame and pops it; SP must
            // point at that frame on entry.
            c.RA = memory.ReadU32(c.SP + 236);
            c.FP = memory.ReadU32(c.SP + 232);
            c.S7 = memory.ReadU32(c.SP + 228);
            c.S6 = memory.ReadU32(c.SP + 224);
            c.S5 = memory.ReadU32(c.SP + 220);
            c.S4 = memory.ReadU32(c.SP + 216);
            c.S3 = memory.ReadU32(c.SP + 212);
            c.S2 = memory.ReadU32(c.SP + 208);
            c.S1 = memory.ReadU32(c.SP + 204);
            c.S0 = memory.ReadU32(c.SP + 200);
            c.SP += 240;
        }

        /// <summary>
        /// Same as func_80072C2C without the T3-to-T2 copy, so T2 is stored unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072C30(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            if (c.T8 != 0u)
            {
                func_80072374(c, m);
                return;
            }
            c.T0 = 16711680u;
            c.T0 |= 65535u;
            c.A2 = 2148466688u;
            c.A2 += 4084u;
            c.A0 = 528482304u;
            c.A0 = memory.ReadU32(c.A0 + 4u);
            c.A3 = 528482304u;
            c.A3 = memory.ReadU32(c.A3 + 156u);
            c.T1 = 4278190080u;
            c.At = 528482304u;
            memory.WriteU32(c.At + 16u, c.T2);
            c.A0 <<= 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 += c.A2;
            c.V1 = memory.ReadU32(c.A1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A1, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.A1 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A1;
            memory.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = memory.ReadU32(c.A0);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A0, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.A0 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A0;
            memory.WriteU32(c.A3 + 8u, c.V0);
            c.RA = memory.ReadU32(c.SP + 236);
            c.FP = memory.ReadU32(c.SP + 232);
            c.S7 = memory.ReadU32(c.SP + 228);
            c.S6 = memory.ReadU32(c.SP + 224);
            c.S5 = memory.ReadU32(c.SP + 220);
            c.S4 = memory.ReadU32(c.SP + 216);
            c.S3 = memory.ReadU32(c.SP + 212);
            c.S2 = memory.ReadU32(c.SP + 208);
            c.S1 = memory.ReadU32(c.SP + 204);
            c.S0 = memory.ReadU32(c.SP + 200);
            c.SP += 240;
        }

        /// <summary>
        /// Third entry into the shared tail, with neither the T3 copy nor the T8 check, so the
        /// linking always runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072C38(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.T0 = 16711680u;
            c.T0 |= 65535u;
            c.A2 = 2148466688u;
            c.A2 += 4084u;
            c.A0 = 528482304u;
            c.A0 = memory.ReadU32(c.A0 + 4u);
            c.A3 = 528482304u;
            c.A3 = memory.ReadU32(c.A3 + 156u);
            c.T1 = 4278190080u;
            c.At = 528482304u;
            memory.WriteU32(c.At + 16u, c.T2);
            c.A0 <<= 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 += c.A2;
            c.V1 = memory.ReadU32(c.A1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A1, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 4u);
            c.A1 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A1;
            memory.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = memory.ReadU32(c.A0);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            memory.WriteU32(c.A0, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 8u);
            c.A0 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A0;
            memory.WriteU32(c.A3 + 8u, c.V0);
            c.RA = memory.ReadU32(c.SP + 236);
            c.FP = memory.ReadU32(c.SP + 232);
            c.S7 = memory.ReadU32(c.SP + 228);
            c.S6 = memory.ReadU32(c.SP + 224);
            c.S5 = memory.ReadU32(c.SP + 220);
            c.S4 = memory.ReadU32(c.SP + 216);
            c.S3 = memory.ReadU32(c.SP + 212);
            c.S2 = memory.ReadU32(c.SP + 208);
            c.S1 = memory.ReadU32(c.SP + 204);
            c.S0 = memory.ReadU32(c.SP + 200);
            c.SP += 240;
        }

        /// <summary>
        /// Only the frame teardown of the shared tail: restores RA, FP and S0-S7 from the 240-byte
        /// frame at SP and pops it, touching no list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072CCC(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.RA = memory.ReadU32(c.SP + 236);
            c.FP = memory.ReadU32(c.SP + 232);
            c.S7 = memory.ReadU32(c.SP + 228);
            c.S6 = memory.ReadU32(c.SP + 224);
            c.S5 = memory.ReadU32(c.SP + 220);
            c.S4 = memory.ReadU32(c.SP + 216);
            c.S3 = memory.ReadU32(c.SP + 212);
            c.S2 = memory.ReadU32(c.SP + 208);
            c.S1 = memory.ReadU32(c.SP + 204);
            c.S0 = memory.ReadU32(c.SP + 200);
            c.SP += 240;
        }

        /// <summary>
        /// Allocates room for A1 items of a size looked up by the kind in A0 and returns in V0 a
        /// pointer 4 bytes past a header recording both arguments. Example: A0 = 3, A1 = 10 and a
        /// table word of 8 request 84 bytes, write header 655363 (10 &lt;&lt; 16 | 3), and return
        /// the block address plus 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072CFC(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            // S0 and S1 keep the arguments across the call, and RA is overwritten before it, so
            // all three are saved in a 32-byte frame.
            c.SP -= 32;
            memory.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            // V1 is the base of a table of 32-bit sizes indexed by A0, hence the shift by 2.
            c.V1 = 2148401152u;
            c.V1 = c.V1 - 10524u;
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 24, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            c.V0 = memory.ReadU32(c.V0);
            c.S0 = c.A1;
            {
                // Signed 32x32 multiply into HI:LO; only LO is used, so a product beyond 32 bits
                // wraps.
                long prod = (long)(int)c.V0 * (long)(int)c.S0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            c.A1 = 0u;
            c.A2 = c.LO;
            // Requests size + 4 bytes to make room for the header, with 0 as the second argument.
            c.A0 = c.A2 + 4u;
            c.RA = 2147953980u; /* pc: 2147953980u */
            func_800A403C(c, m);
            c.V1 = c.V0;
            // The header packs the count into the high 16 bits and the kind into the low 16 bits.
            c.S0 <<= 16;
            c.S1 |= c.S0;
            memory.WriteU32(c.V1, c.S1);
            c.RA = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            // Returns the address just past the header.
            c.V0 = c.V1 + 4u;
            c.SP += 32;
        }

        /// <summary>
        /// Frees a block from func_80072CFC: steps back 4 bytes over the header to the address
        /// func_800A403C returned and passes that to func_800A42B4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072D64(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP -= 24;
            memory.WriteU32(c.SP + 16, c.RA);
            c.A0 = c.A0 - 4u;
            c.RA = 2147954036u; /* pc: 2147954036u */
            func_800A42B4(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Loads the coprocessor for one object: A0 points to a source record (also stored at
        /// base+56), A1 to an 18-byte matrix, A2 to five words of light color data, and A3 to an
        /// optional record of color and scale settings. After the register setup it fills a small
        /// state block at 2148466688 + 4340.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80072D84(CpuContext c, IMemory m)
        {
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            // S0-S2 hold A3, A1 and A2 across the calls; the 56-byte frame also holds a vector at
            // SP+16 and two three-halfword vectors at SP+24 and SP+32.
            c.SP -= 56;
            memory.WriteU32(c.SP + 44, c.S1);
            c.S1 = c.A1;
            memory.WriteU32(c.SP + 48, c.S2);
            c.S2 = c.A2;
            memory.WriteU32(c.SP + 40, c.S0);
            c.S0 = c.A3;
            // First func_800A4E3C call: A0 = word at base+8 plus 160, A1 = the source record, A2 =
            // the pointer at base+52, whose block is later loaded into control registers 0-7.
            c.A2 = 528482304u;
            c.A2 = memory.ReadU32(c.A2 + 52u);
            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 8u);
            c.A1 = c.A0;
            memory.WriteU32(c.SP + 52, c.RA);
            c.At = 528482304u;
            memory.WriteU32(c.At + 56u, c.A1);
            c.A0 = c.V0 + 160u;
            c.RA = 2147954120u; /* pc: 2147954120u */
            func_800A4E3C(c, m);
            c.A2 = 528482304u;
            c.A2 = memory.ReadU32(c.A2 + 8u);
            c.A3 = 528482304u;
            c.A3 = memory.ReadU32(c.A3 + 56u);
            // Builds a three-halfword vector at SP+16: each is a halfword of the source record
            // (+20, +24, +28) minus the halfword at +116, +120, +124 of the record reached through
            // the +124 word of the base+8 block, wrapping to 16 bits.
            c.V1 = memory.ReadU32(c.A2 + 124u);
            c.V0 = memory.ReadU16(c.A3 + 20u);
            c.V1 = memory.ReadU16(c.V1 + 116u);
            c.A1 = c.SP + 16;
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V1 = memory.ReadU32(c.A2 + 124u);
            c.V0 = memory.ReadU16(c.A3 + 24u);
            c.V1 = memory.ReadU16(c.V1 + 120u);
            c.A0 = c.A2 + 160u;
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V1 = memory.ReadU32(c.A2 + 124u);
            c.V0 = memory.ReadU16(c.A3 + 28u);
            c.A2 = 528482304u;
            c.A2 = memory.ReadU32(c.A2 + 52u);
            c.V1 = memory.ReadU16(c.V1 + 124u);
            c.A2 = c.A2 + 20u;
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.SP + 20, (ushort)c.V0);
            // func_800A4880 gets A0 = base+8 block + 160, A1 = SP+16, A2 = base+52 block + 20, the
            // three words later loaded into control registers 5-7.
            c.RA = 2147954220u; /* pc: 2147954220u */
            func_800A4880(c, m);
            // With a record in A3 the color and scale vectors come from it or from defaults; with
            // A3 = 0 the else branch loads registers 16-20 straight from A2 and the color from the
            // base+136 object.
            if (c.S0 != 0u)
            {
                // Flag bit 1 of the halfword at A3+30 picks the color source: the record's bytes
                // +20..+22, or bytes +364..+366 of the object at base+136. Each byte is shifted
                // left 4, so 255 becomes 4080.
                c.V0 = memory.ReadU16(c.S0 + 30u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = memory.ReadU8(c.S0 + 20u);
                    c.V0 = c.V0 << 4;
                    memory.WriteU16(c.SP + 24, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.S0 + 21u);
                    c.V0 = c.V0 << 4;
                    memory.WriteU16(c.SP + 26, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.S0 + 22u);
                    c.V0 = c.V0 << 4;
                }
                else
                {
                    c.V1 = 528482304u;
                    c.V1 = memory.ReadU32(c.V1 + 136u);
                    c.V0 = memory.ReadU8(c.V1 + 364u);
                    c.V0 = c.V0 << 4;
                    memory.WriteU16(c.SP + 24, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.V1 + 365u);
                    c.V0 = c.V0 << 4;
                    memory.WriteU16(c.SP + 26, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.V1 + 366u);
                    c.V0 = c.V0 << 4;
                }
                // Shared store of the third component, whichever branch set V0.
                memory.WriteU16(c.SP + 28, (ushort)c.V0);
                // Flag bit 2 picks the scale: the record's bytes +16..+18 shifted left 5 (255
                // becomes 8160), or 4096 in all three halfwords; that 4096 reaches SP+36 through
                // the shared store below.
                c.V0 = memory.ReadU16(c.S0 + 30u);
                c.V0 = c.V0 & 2u;
                if (c.V0 != 0u)
                {
                    c.V0 = memory.ReadU8(c.S0 + 16u);
                    c.V0 = c.V0 << 5;
                    memory.WriteU16(c.SP + 32, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.S0 + 17u);
                    c.V0 = c.V0 << 5;
                    memory.WriteU16(c.SP + 34, (ushort)c.V0);
                    c.V0 = memory.ReadU8(c.S0 + 18u);
                    c.V0 = c.V0 << 5;
                }
                else
                {
                    c.V0 = 4096u;
                    memory.WriteU16(c.SP + 32, (ushort)c.V0);
                    memory.WriteU16(c.SP + 34, (ushort)c.V0);
                }
                memory.WriteU16(c.SP + 36, (ushort)c.V0);
                // The signed halfword at 2148466688 - 4532 + 12 is a common factor; at 4096 the
                // scaling would leave both vectors unchanged, so it is skipped.
                c.V0 = 2148466688u;
                c.A0 = c.V0 - 4532u;
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 12u);
                c.V0 = 4096u;
                if (c.V1 == c.V0)
                {
                    c.A1 = 528482304u;
                }
                else
                {
                    // Puts the factor in data register 8 and each vector in registers 9-11, runs
                    // GPF with shift 12 and writes the results back, so each component becomes
                    // component * factor >> 12; with factor 2048, 4080 becomes 2040.
                    c.A1 = 528482304u;
                    c.A0 = memory.ReadU16(c.A0 + 12u);
                    Gte.Write(8, (uint)c.A0);
                    c.V0 = c.SP + 24;
                    c.T4 = memory.ReadU16(c.V0);
                    c.T5 = memory.ReadU16(c.V0 + 2u);
                    c.T6 = memory.ReadU16(c.V0 + 4u);
                    Gte.Write(9, (uint)c.T4);
                    Gte.Write(10, (uint)c.T5);
                    Gte.Write(11, (uint)c.T6);
                    Gte.Gpf(12, false);
                    c.T4 = (uint)Gte.Read(9);
                    c.T5 = (uint)Gte.Read(10);
                    c.T6 = (uint)Gte.Read(11);
                    memory.WriteU16(c.V0, (ushort)c.T4);
                    memory.WriteU16(c.V0 + 2u, (ushort)c.T5);
                    memory.WriteU16(c.V0 + 4u, (ushort)c.T6);
                    c.V0 = c.SP + 32;
                    c.T4 = memory.ReadU16(c.V0);
                    c.T5 = memory.ReadU16(c.V0 + 2u);
                    c.T6 = memory.ReadU16(c.V0 + 4u);
                    Gte.Write(9, (uint)c.T4);
                    Gte.Write(10, (uint)c.T5);
                    Gte.Write(11, (uint)c.T6);
                    Gte.Gpf(12, false);
                    c.T4 = (uint)Gte.Read(9);
                    c.T5 = (uint)Gte.Read(10);
                    c.T6 = (uint)Gte.Read(11);
                    memory.WriteU16(c.V0, (ushort)c.T4);
                    memory.WriteU16(c.V0 + 2u, (ushort)c.T5);
                    memory.WriteU16(c.V0 + 4u, (ushort)c.T6);
                    c.A1 = 528482304u;
                }
                // Clears 18 bytes at base+96 (nine halfwords), which are later loaded into control
                // registers 16-20.
                memory.WriteU32(c.A1 + 96u, 0u);
                c.A1 = c.A1 + 96u;
                memory.WriteU32(c.A1 + 4u, 0u);
                memory.WriteU32(c.A1 + 8u, 0u);
                memory.WriteU32(c.A1 + 12u, 0u);
                memory.WriteU16(c.A1 + 16u, (ushort)0u);
                // Puts the scale vector on the diagonal of the nine-halfword matrix at 2148466688
                // + 14788 (byte offsets 0, 8, 16) and loads it into control registers 0-4; the
                // off-diagonal entries are not written here.
                c.V1 = memory.ReadU16(c.SP + 32);
                c.A0 = memory.ReadU16(c.SP + 36);
                c.V0 = 2148466688u;
                memory.WriteU16(c.V0 + 14788u, (ushort)c.V1);
                c.V1 = memory.ReadU16(c.SP + 34);
                c.V0 = c.V0 + 14788u;
                memory.WriteU16(c.V0 + 16u, (ushort)c.A0);
                memory.WriteU16(c.V0 + 8u, (ushort)c.V1);
                c.T4 = memory.ReadU32(c.V0);
                c.T5 = memory.ReadU32(c.V0 + 4u);
                Gte.WriteControl(0, (uint)c.T4, 2147954664u);
                Gte.WriteControl(1, (uint)c.T5, 2147954668u);
                c.T4 = memory.ReadU32(c.V0 + 8u);
                c.T5 = memory.ReadU32(c.V0 + 12u);
                c.T6 = memory.ReadU32(c.V0 + 16u);
                Gte.WriteControl(2, (uint)c.T4, 2147954684u);
                Gte.WriteControl(3, (uint)c.T5, 2147954688u);
                Gte.WriteControl(4, (uint)c.T6, 2147954692u);
                // func_800AFF78 runs with A0 = the A2 argument and with that diagonal matrix in
                // the coprocessor.
                c.A0 = c.S2;
                c.RA = 2147954704u; /* pc: 2147954704u */
                func_800AFF78(c, m);
                c.T0 = 528482304u;
                c.T0 = c.T0 + 96u;
                c.T4 = memory.ReadU32(c.T0);
                c.T5 = memory.ReadU32(c.T0 + 4u);
                Gte.WriteControl(16, (uint)c.T4);
                Gte.WriteControl(17, (uint)c.T5);
                c.T4 = memory.ReadU32(c.T0 + 8u);
                c.T5 = memory.ReadU32(c.T0 + 12u);
                c.T6 = memory.ReadU32(c.T0 + 16u);
                Gte.WriteControl(18, (uint)c.T4);
                Gte.WriteControl(19, (uint)c.T5);
                Gte.WriteControl(20, (uint)c.T6);
                // Puts the color vector from SP+24 into data registers 0 and 1, runs an MVMVA, and
                // stores the three results from registers 9-11 back over it.
                c.V0 = c.SP + 24;
                uint gte_d0 = memory.ReadU32(c.V0);
                Gte.Write(0, (uint)gte_d0);
                uint gte_d1 = memory.ReadU32(c.V0 + 4u);
                Gte.Write(1, (uint)gte_d1);
                Gte.MvmvaOp(12, false, 0, 0, 3);
                c.T4 = (uint)Gte.Read(9);
                c.T5 = (uint)Gte.Read(10);
                c.T6 = (uint)Gte.Read(11);
                memory.WriteU16(c.V0, (ushort)c.T4);
                memory.WriteU16(c.V0 + 2u, (ushort)c.T5);
                memory.WriteU16(c.V0 + 4u, (ushort)c.T6);
                // Each result is sign-extended from 16 bits, shifted right 4 and left 4, clearing
                // the low 4 bits while keeping the sign: 291 becomes 288, and 65525 (-11) becomes
                // -16. These go to control registers 13-15.
                c.A0 = memory.ReadU16(c.SP + 24);
                c.V1 = memory.ReadU16(c.SP + 26);
                c.V0 = memory.ReadU16(c.SP + 28);
                c.A0 <<= 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.V1 <<= 16;
                c.V1 = (uint)((int)c.V1 >> 20);
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                c.T4 = c.A0 << 4;
                c.T5 = c.V1 << 4;
                c.T6 = c.V0 << 4;
                Gte.WriteControl(13, (uint)c.T4);
                Gte.WriteControl(14, (uint)c.T5);
                Gte.WriteControl(15, (uint)c.T6);
            }
            else
            {
                // No record: the five words at A2 go straight into control registers 16-20, and
                // the base+136 object's color bytes, each shifted left 4, into 13-15.
                c.T4 = memory.ReadU32(c.S2);
                c.T5 = memory.ReadU32(c.S2 + 4u);
                Gte.WriteControl(16, (uint)c.T4);
                Gte.WriteControl(17, (uint)c.T5);
                c.T4 = memory.ReadU32(c.S2 + 8u);
                c.T5 = memory.ReadU32(c.S2 + 12u);
                c.T6 = memory.ReadU32(c.S2 + 16u);
                Gte.WriteControl(18, (uint)c.T4);
                Gte.WriteControl(19, (uint)c.T5);
                Gte.WriteControl(20, (uint)c.T6);
                c.V0 = 528482304u;
                c.V0 = memory.ReadU32(c.V0 + 136u);
                c.T1 = memory.ReadU8(c.V0 + 364u);
                c.T2 = memory.ReadU8(c.V0 + 365u);
                c.T0 = memory.ReadU8(c.V0 + 366u);
                c.T4 = c.T1 << 4;
                c.T5 = c.T2 << 4;
                c.T6 = c.T0 << 4;
                Gte.WriteControl(13, (uint)c.T4);
                Gte.WriteControl(14, (uint)c.T5);
                Gte.WriteControl(15, (uint)c.T6);
            }
            // Copies the 18-byte matrix at A1 to base+60 and calls func_800A4E3C with that copy as
            // both first and third argument and the source record from base+56 as the second.
            c.A1 = 528482304u;
            c.A1 = memory.ReadU32(c.A1 + 56u);
            c.V0 = memory.ReadU32(c.S1);
            c.A0 = 528482304u;
            memory.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = memory.ReadU32(c.S1 + 4u);
            c.A0 = c.A0 + 60u;
            memory.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = memory.ReadU32(c.S1 + 8u);
            memory.WriteU32(c.A0 + 8u, c.V0);
            c.V0 = memory.ReadU32(c.S1 + 12u);
            memory.WriteU32(c.A0 + 12u, c.V0);
            c.V0 = memory.ReadU16(c.S1 + 16u);
            c.A2 = c.A0;
            memory.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147955028u; /* pc: 2147955028u */
            func_800A4E3C(c, m);
            // Loads the five words at base+60 into control registers 8-12, then the eight words of
            // the base+52 block, including the three that func_800A4880 was pointed at, into
            // registers 0-7.
            c.T1 = 528482304u;
            c.T1 = c.T1 + 60u;
            c.T4 = memory.ReadU32(c.T1);
            c.T5 = memory.ReadU32(c.T1 + 4u);
            Gte.WriteControl(8, (uint)c.T4);
            Gte.WriteControl(9, (uint)c.T5);
            c.T4 = memory.ReadU32(c.T1 + 8u);
            c.T5 = memory.ReadU32(c.T1 + 12u);
            c.T6 = memory.ReadU32(c.T1 + 16u);
            Gte.WriteControl(10, (uint)c.T4);
            Gte.WriteControl(11, (uint)c.T5);
            Gte.WriteControl(12, (uint)c.T6);
            c.T2 = 528482304u;
            c.T2 = memory.ReadU32(c.T2 + 52u);
            c.T4 = memory.ReadU32(c.T2);
            c.T5 = memory.ReadU32(c.T2 + 4u);
            Gte.WriteControl(0, (uint)c.T4, 2147955096u);
            Gte.WriteControl(1, (uint)c.T5, 2147955100u);
            c.T4 = memory.ReadU32(c.T2 + 8u);
            c.T5 = memory.ReadU32(c.T2 + 12u);
            c.T6 = memory.ReadU32(c.T2 + 16u);
            Gte.WriteControl(2, (uint)c.T4, 2147955116u);
            Gte.WriteControl(3, (uint)c.T5, 2147955120u);
            Gte.WriteControl(4, (uint)c.T6, 2147955124u);
            c.T4 = memory.ReadU32(c.T2 + 20u);
            c.T5 = memory.ReadU32(c.T2 + 24u);
            Gte.WriteControl(5, (uint)c.T4, 2147955136u);
            c.T6 = memory.ReadU32(c.T2 + 28u);
            Gte.WriteControl(6, (uint)c.T5, 2147955144u);
            Gte.WriteControl(7, (uint)c.T6, 2147955148u);
            // Fills the block at 2148466688 + 4340: +44 = 2, +48 = 0, halfword +38 = 0, +32 =
            // pointer at base+156, halfword +36 = halfword at base+140, and +40 = halfword at
            // base+142 widened to a word.
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 4340u;
            c.A0 = 528482304u;
            c.A0 = memory.ReadU32(c.A0 + 156u);
            c.A1 = 528482304u;
            c.A1 = memory.ReadU16(c.A1 + 140u);
            c.A2 = 528482304u;
            c.A2 = memory.ReadU16(c.A2 + 142u);
            c.V1 = 2u;
            memory.WriteU32(c.V0 + 44u, c.V1);
            memory.WriteU32(c.V0 + 48u, 0u);
            memory.WriteU16(c.V0 + 38u, (ushort)0u);
            memory.WriteU32(c.V0 + 32u, c.A0);
            memory.WriteU16(c.V0 + 36u, (ushort)c.A1);
            memory.WriteU32(c.V0 + 40u, c.A2);
            // Restores S0-S2 and RA and pops the 56-byte frame.
            c.RA = memory.ReadU32(c.SP + 52);
            c.S2 = memory.ReadU32(c.SP + 48);
            c.S1 = memory.ReadU32(c.SP + 44);
            c.S0 = memory.ReadU32(c.SP + 40);
            c.SP += 56;
        }
    }
}
