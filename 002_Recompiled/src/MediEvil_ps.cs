/*
 * Four routines that each fill one record addressed by S1, working on the register file in
 * CpuContext and on PSMemory, so arguments and results pass only through those registers and guest
 * memory. Each first sets the word at S1+4 its own way, then runs the same steps: it reads the
 * object whose pointer is the word at 528482304+164, fills S1+0, the halfwords at S1+40..44 and
 * the stack words at SP+16..24, and passes them to func_800A7C4C and func_800A8C80. It then copies
 * three object words into the record and pops a 48-byte frame. On entry S1 must address the record
 * and SP that frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps {
    /// <summary>
    /// Calls func_80046D74 with A0 = 13 and A1 = 1, then sets S1+4 to 14 before the shared steps.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010568(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        PSMemory a = (PSMemory)m;
        c.A0 = 13;
        c.A1 = 1;
        // RA is set to the return address before every call so the callee finds it in the register
        // it expects.
        c.RA = 2147550580;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 14;
        // S1+4 starts at 14 here and may be tripled below.
        a.WriteU32(c.S1 + 4, c.V0);
        // S2 keeps the base 528482304 for the rest of the method; the pointer at base+164 (called
        // P here) is re-read each time instead of cached, so changes made by the called routines
        // are seen.
        c.S2 = 528482304;
        c.V0 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU32(c.V0 + 12);
        // Clears the halfword at P+98, which is read back further down as h.
        a.WriteU16(c.V0 + 98, 0);
        c.V0 = a.ReadU32(c.V1 + 40);
        // Bit 512 of the word at +40 of the object whose pointer is at P+12 triples S1+4 as
        // (x<<1)+x, so 14 becomes 42.
        c.V0 = c.V0 & 512;
        if (c.V0 != 0) {
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 4, c.V0);
        }
        c.A1 = a.ReadU32(c.S2 + 164);
        c.V0 = 1024;
        // S1+0 = 1024 is the base each table term below is added to, and the multiplier for the
        // S1+32 adjustment at the end.
        a.WriteU32(c.S1 + 0, c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 16);
        // Each byte at +16, +17 and +18 is multiplied by 16 and stored as a halfword at S1+40, 42
        // and 44; the largest byte, 255, gives 4080, which fits a signed 16-bit field.
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 40, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 17);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 42, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.A2 = 2148401152;
        c.V0 = a.ReadU8(c.V0 + 18);
        // A2 = 2148401152 - 11048 = 2148390104 is the base of a table of 32-bit words read three
        // times below.
        c.A2 = c.A2 - 11048;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 44, (ushort)(short)c.V0);
        // h is the signed halfword at P+98; it was cleared above with no write in between, so h is
        // 0 here.
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A0 = c.S1 + 40;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        // The byte offset ((-h)*16) & 240 selects entry (-4h) & 60, so the three lookups use
        // entries -4h, -4h+17 and -4h+33 modulo 64; with h = 0 these are 0, 17 and 33.
        c.V0 = c.V0 & 240;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        // Each table word is shifted right by 5 keeping its sign, so negatives round toward minus
        // infinity, and added to S1+0; a word of 320 adds 10, giving 1034 at SP+16.
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.S0 = c.S1 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 17;
        // The & 63 wraps the entry index into 0..63 before << 2 turns it into a byte offset.
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 20, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 33;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24, c.V1);
        c.RA = 2147551116;
        // func_800A7C4C receives A0 = S1+40, the three scaled halfwords, and A1 = S1+8; S0 keeps
        // S1+8 across the call so the next call can take it as A0.
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.RA = 2147551128;
        // func_800A8C80 gets S1+8 and A1 = SP+16, the three words just built on the stack.
        MediEvil_game.func_800A8C80(c, m);
        // After both calls P is fetched again and its words at +36, +40 and +44 are copied to
        // S1+28, 32 and 36.
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V0 = a.ReadU32(c.V1 + 36);
        a.WriteU32(c.S1 + 28, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        a.WriteU32(c.S1 + 32, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.V1 = a.ReadU32(c.S1 + 0);
        a.WriteU32(c.S1 + 36, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        // ((x<<3)+x)<<2 - x gives 35x from x = S1+0, and >>11 divides by 2048 rounding down; if
        // S1+0 still holds 1024 this is 35840>>11 = 17, taken off the copy at S1+32.
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S1 + 32, c.V1);
        // Restores RA, S2, S1 and S0 from the frame and pops 48 bytes; SP changes nowhere else, so
        // the frame must already exist on entry.
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Like func_80010568, except func_80046D74 gets A0 = 14, and before the shared steps it
    /// adjusts the word at +76 of the object whose pointer is at P+128.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010580(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 14;
        c.A1 = 1;
        c.RA = 2147550604;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = 14;
        a.WriteU32(c.S1 + 4, c.V0);
        c.A0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU32(c.A0 + 76);
        // Adding 4291690496 wraps modulo 2^32, so the net effect is subtracting 3276800 (50 ×
        // 65536) from that word.
        c.V1 = 4291690496;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.A0 + 76, c.V0);
        // From here the steps match func_80010568 exactly, including the return addresses given to
        // the two calls.
        c.S2 = 528482304;
        c.V0 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU32(c.V0 + 12);
        a.WriteU16(c.V0 + 98, 0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.V0 = c.V0 & 512;
        if (c.V0 != 0) {
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 4, c.V0);
        }
        c.A1 = a.ReadU32(c.S2 + 164);
        c.V0 = 1024;
        a.WriteU32(c.S1 + 0, c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 16);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 40, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 17);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 42, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.A2 = 2148401152;
        c.V0 = a.ReadU8(c.V0 + 18);
        c.A2 = c.A2 - 11048;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 44, (ushort)(short)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A0 = c.S1 + 40;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 240;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.S0 = c.S1 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 17;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 20, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 33;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24, c.V1);
        c.RA = 2147551116;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.RA = 2147551128;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V0 = a.ReadU32(c.V1 + 36);
        a.WriteU32(c.S1 + 28, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        a.WriteU32(c.S1 + 32, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.V1 = a.ReadU32(c.S1 + 0);
        a.WriteU32(c.S1 + 36, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S1 + 32, c.V1);
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Calls func_8004A62C and stores its result, calls func_80046D74 with A0 = 15 and A1 = 1, and
    /// derives S1+4 from the result of func_800A43B8 instead of a constant. On entry S2 must point
    /// at the object whose byte at +91 is the first argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800105B8_ps(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        // Arguments to func_8004A62C: A0 = byte at S2+91, A1 = signed halfword at +66 of the
        // object at P+128, A2 = word at P+140 plus 28.
        c.A0 = a.ReadU8(c.S2 + 91);
        c.V1 = a.ReadU32(c.V0 + 128);
        c.A2 = a.ReadU32(c.V0 + 140);
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 66);
        c.A2 = c.A2 + 28;
        c.RA = 2147550680;
        MediEvil_game.func_8004A62C(c, m);
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = 15;
        c.V1 = a.ReadU32(c.V1 + 140);
        c.A1 = 1;
        // The result in V0 goes to +24 of the object whose pointer is at P+140, re-read after the
        // call.
        a.WriteU32(c.V1 + 24, c.V0);
        c.RA = 2147550704;
        MediEvil_game.func_80046D74(c, m);
        // S2 is overwritten with the base only after its byte at +91 has been read.
        c.S2 = 528482304;
        c.RA = 2147550712;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2155872256;
        c.V1 = c.V1 | 32897;
        // With r = V0 from func_800A43B8, the high word of the signed product with 2155872256 |
        // 32897, plus r and shifted right by 7, gives r / 255; subtracting r>>31, which is -1 for
        // negative r, rounds the quotient toward zero.
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 7);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 8;
        c.V1 = c.V1 - c.A0;
        // V0 = r - 255q is r mod 255 with the sign of r; r = 300 gives q = 1 and remainder 45.
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 << 9;
        c.V0 = c.V0 << 12;
        c.V0 = c.V0 - c.V1;
        // The remainder times 7168 (4096 - 512, doubled), shifted right by 16, is remainder*7/64
        // rounded down: 45 gives 322560>>16 = 4, and the largest non-negative remainder, 254,
        // gives 27.
        c.V0 = c.V0 << 1;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.S1 + 4, c.V0);
        // The flag check and tripling apply to this derived value too, so 4 becomes 12.
        c.V0 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU32(c.V0 + 12);
        a.WriteU16(c.V0 + 98, 0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.V0 = c.V0 & 512;
        if (c.V0 != 0) {
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 4, c.V0);
        }
        c.A1 = a.ReadU32(c.S2 + 164);
        c.V0 = 1024;
        a.WriteU32(c.S1 + 0, c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 16);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 40, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 17);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 42, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.A2 = 2148401152;
        c.V0 = a.ReadU8(c.V0 + 18);
        c.A2 = c.A2 - 11048;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 44, (ushort)(short)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A0 = c.S1 + 40;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 240;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.S0 = c.S1 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 17;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 20, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 33;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24, c.V1);
        c.RA = 2147551116;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.RA = 2147551128;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V0 = a.ReadU32(c.V1 + 36);
        a.WriteU32(c.S1 + 28, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        a.WriteU32(c.S1 + 32, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.V1 = a.ReadU32(c.S1 + 0);
        a.WriteU32(c.S1 + 36, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S1 + 32, c.V1);
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Calls func_80046D74 with A0 and A1 both 1, then sets S1+4 to 56 before the shared steps.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010640_ps(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 2147550796;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 56;
        a.WriteU32(c.S1 + 4, c.V0);
        c.S2 = 528482304;
        c.V0 = a.ReadU32(c.S2 + 164);
        c.V1 = a.ReadU32(c.V0 + 12);
        a.WriteU16(c.V0 + 98, 0);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.V0 = c.V0 & 512;
        // When bit 512 is set, 56 becomes 168.
        if (c.V0 != 0) {
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 4, c.V0);
        }
        c.A1 = a.ReadU32(c.S2 + 164);
        c.V0 = 1024;
        a.WriteU32(c.S1 + 0, c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 16);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 40, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU8(c.V0 + 17);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 42, (ushort)(short)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.A2 = 2148401152;
        c.V0 = a.ReadU8(c.V0 + 18);
        c.A2 = c.A2 - 11048;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.S1 + 44, (ushort)(short)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A0 = c.S1 + 40;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 & 240;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.S0 = c.S1 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 17;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 20, c.V1);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 98);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 33;
        c.V0 = c.V0 & 63;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = a.ReadU32(c.S1 + 0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 24, c.V1);
        c.RA = 2147551116;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.RA = 2147551128;
        MediEvil_game.func_800A8C80(c, m);
        // These three words are read after both calls, so any changes those routines make to the
        // object are carried into the record.
        c.V1 = a.ReadU32(c.S2 + 164);
        c.V0 = a.ReadU32(c.V1 + 36);
        a.WriteU32(c.S1 + 28, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40);
        a.WriteU32(c.S1 + 32, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.V1 = a.ReadU32(c.S1 + 0);
        a.WriteU32(c.S1 + 36, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S1 + 32);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S1 + 32, c.V1);
        // On return V0 holds the amount taken off S1+32 and V1 its new value, so a caller reading
        // those registers sees them.
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }
}
