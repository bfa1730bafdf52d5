/*
 * Game routines that work on an object reached through the word at 528482304 + 164; every function
 * here except func_80011F90_la reloads that pointer itself instead of taking it as an argument.
 * They follow the MIPS register convention that CpuContext models. Arguments go in A0-A3, with
 * extra ones at SP+16 and above, and results come back in V0. Each function that sets up a frame
 * saves S0-S2 and RA there and restores them before it returns. Several routines take values from
 * func_800A43B8 and reduce them, either with a multiply-high remainder by 150 or with a
 * shift-based remainder by 4096, then store the results in the object's halfword at +98 and in the
 * structure pointed to by its word at +140. func_80012250 sets the word at +64 of the block at
 * +144, and func_800123F4_la later tests that word.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
  public static partial class MediEvil_la {
    /// <summary>
    /// Gets a record from func_8003B27C(object, 6, 0) and passes its halfwords at +20 and +24 in A2
    /// and A3 to func_80043434, with A0 = 30, A1 = 0, the halfword at +28 at SP+16 and 0 at SP+20.
    /// It then calls func_800434EC and fills in the block whose pointer sits at +144 of the
    /// structure that call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011E64(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      // The 56-byte frame holds outgoing stack arguments at SP+16 and SP+20, a three-word vector
      // at SP+24 to SP+32, and the saved S0, S1, S2 and RA at SP+40 to SP+52.
      c.SP = c.SP - 56;
      c.A1 = 6;
      a.WriteU32(c.SP + 44, c.S1);
      c.S1 = 528482304;
      c.A0 = a.ReadU32(c.S1 + 164);
      c.A2 = 0;
      a.WriteU32(c.SP + 52, c.RA);
      a.WriteU32(c.SP + 48, c.S2);
      a.WriteU32(c.SP + 40, c.S0);
      c.RA = 2147557004;
      MediEvil_game.func_8003B27C(c, m);
      c.A0 = 30;
      c.S0 = c.V0;
      c.A2 = a.ReadU16(c.S0 + 20);
      c.A3 = a.ReadU16(c.S0 + 24);
      c.V0 = a.ReadU16(c.S0 + 28);
      c.A1 = 0;
      a.WriteU32(c.SP + 20, 0);
      a.WriteU32(c.SP + 16, c.V0);
      c.RA = 2147557040;
      MediEvil_game.func_80043434(c, m);
      c.RA = 2147557048;
      MediEvil_game.func_800434EC(c, m);
      c.V1 = a.ReadU32(c.S1 + 164);
      // The object's signed halfwords at +20, +26 and +32 form the base of the vector, and each is
      // then offset by the full word at +20, +24 or +28 of the record kept in S0. A halfword of
      // -10 with an offset of 300 gives 290.
      c.A1 = (uint)(short)a.ReadU16(c.V1 + 20);
      a.WriteU32(c.SP + 24, c.A1);
      c.A2 = (uint)(short)a.ReadU16(c.V1 + 26);
      a.WriteU32(c.SP + 28, c.A2);
      c.V1 = (uint)(short)a.ReadU16(c.V1 + 32);
      c.S2 = c.V0;
      a.WriteU32(c.SP + 32, c.V1);
      c.V0 = a.ReadU32(c.S0 + 20);
      c.A0 = c.S2 + 16;
      c.A1 = c.A1 + c.V0;
      a.WriteU32(c.SP + 24, c.A1);
      c.V0 = a.ReadU32(c.S0 + 24);
      c.A1 = c.SP + 24;
      c.A2 = c.A2 + c.V0;
      a.WriteU32(c.SP + 28, c.A2);
      // A2 ends as the address 2148401152 - 30900. func_800A0C3C receives the returned structure's
      // address + 16 in A0 and the vector's address in A1.
      c.A2 = 2148401152;
      c.V0 = a.ReadU32(c.S0 + 28);
      c.A2 = c.A2 - 30900;
      c.V1 = c.V1 + c.V0;
      a.WriteU32(c.SP + 32, c.V1);
      c.RA = 2147557148;
      MediEvil_game.func_800A0C3C(c, m);
      c.V0 = 7;
      // S0 now holds the block at +144 of that structure. Its halfword at +0 is OR'd with 51 so
      // its other bits are kept, +2 is set to 7 and +4 to the object pointer.
      c.S0 = a.ReadU32(c.S2 + 144);
      c.A0 = a.ReadU32(c.S1 + 164);
      c.V1 = a.ReadU16(c.S0);
      // The table address 2148401152 - 912 is kept in S1, a callee-saved register, so it is still
      // valid after the func_800A43B8 call below. Table bytes +0 to +5 end up in the block's +8 to
      // +13.
      c.S1 = 2148401152;
      a.WriteU16(c.S0 + 2, (ushort)c.V0);
      a.WriteU32(c.S0 + 4, c.A0);
      c.V1 = c.V1 | 51;
      a.WriteU16(c.S0, (ushort)c.V1);
      c.V0 = a.ReadU16(c.S1 - 912);
      c.S1 = c.S1 - 912;
      a.WriteU16(c.S0 + 8, (ushort)c.V0);
      c.V0 = a.ReadU8(c.S1 + 2);
      a.WriteU8(c.S0 + 10, (byte)c.V0);
      c.RA = 2147557208;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = a.ReadU8(c.S1 + 3);
      // Only the low five bits of the result are kept (0 to 31), and subtracting 16 turns them
      // into a shift of -16 to +15 on the table byte. A table byte of 100 and a result ending in
      // 20 store 104. The byte store truncates, so sums outside 0 to 255 wrap.
      c.V0 = c.V0 & 31;
      c.V1 = c.V1 + c.V0;
      c.V1 = c.V1 - 16;
      a.WriteU8(c.S0 + 11, (byte)c.V1);
      c.V0 = a.ReadU16(c.S1 + 4);
      a.WriteU16(c.S0 + 12, (ushort)c.V0);
      c.RA = a.ReadU32(c.SP + 52);
      c.S2 = a.ReadU32(c.SP + 48);
      c.S1 = a.ReadU32(c.SP + 44);
      c.S0 = a.ReadU32(c.SP + 40);
      c.SP = c.SP + 56;
    }

    /// <summary>
    /// Reads the halfword through the pointer stored at 2148466688 - 9432. Only when it equals 1
    /// does it call func_80048548 with A0 = 157 and A1 = 1 before func_80047210. On the other path
    /// A0 is set to 157 as well before func_80047210 is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F90_la(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.V0 = 2148466688;
      c.V0 = a.ReadU32(c.V0 - 9432);
      c.SP = c.SP - 24;
      a.WriteU32(c.SP + 16, c.RA);
      c.V1 = a.ReadU16(c.V0);
      c.V0 = 1;
      if (c.V1 != c.V0) {
        c.A0 = 157;
      } else {
        c.A0 = 157;
        c.A1 = c.V0;
        c.RA = 2147557304;
        MediEvil_game.func_80048548(c, m);
      }
      c.RA = 2147557312;
      MediEvil_game.func_80047210(c, m);
      c.RA = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 24;
    }

    /// <summary>
    /// Leaf routine with no frame. It sign-extends the object's halfword at +90 and stores it as a
    /// full word at +56 of the structure pointed to by the object's word at +12, so a stored 65535
    /// becomes -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FD0(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.V0 = 528482304;
      c.V0 = a.ReadU32(c.V0 + 164);
      c.V1 = a.ReadU32(c.V0 + 12);
      c.V0 = (uint)(short)a.ReadU16(c.V0 + 90);
      a.WriteU32(c.V1 + 56, c.V0);
    }

    /// <summary>
    /// Fills the structure at the object's +140 from the structure at the object's +8, which is
    /// kept in S0. After func_80047FC8 and func_80046D74(1, 1) it stores one func_800A43B8 value
    /// modulo 150 at object +98 and another modulo 4096 at structure +78. It then clears structure
    /// words +0, +4 and +24, calls func_80068788, and writes +40 through +68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FEC_la(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 32;
      a.WriteU32(c.SP + 20, c.S1);
      c.S1 = 528482304;
      c.V0 = a.ReadU32(c.S1 + 164);
      a.WriteU32(c.SP + 24, c.RA);
      a.WriteU32(c.SP + 16, c.S0);
      c.S0 = a.ReadU32(c.V0 + 8);
      c.RA = 2147557392;
      MediEvil_game.func_80047FC8(c, m);
      c.A0 = 1;
      c.A1 = c.A0;
      c.RA = 2147557404;
      MediEvil_game.func_80046D74(c, m);
      c.RA = 2147557412;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = 458096640;
      c.V1 = c.V1 | 33205;
      // Remainder by 150 without a divide. The high word of V0 times 458096640|33205, shifted
      // right by 4, plus one when V0 is negative, is V0 / 150 truncated toward zero. The shifts
      // and adds then rebuild q*150 as ((q*5)*16 - q*5)*2. For V0 = 1000, q = 6, q*150 = 900 and
      // 100 is stored.
      long product = (long)(int)c.V0 * (long)(int)c.V1;
      c.LO = (uint)product;
      c.HI = (uint)(product >> 32);
      c.V1 = (uint)((int)c.V0 >> 31);
      c.A3 = c.HI;
      c.A0 = (uint)((int)c.A3 >> 4);
      c.A0 = c.A0 - c.V1;
      c.V1 = c.A0 << 2;
      c.V1 = c.V1 + c.A0;
      c.A0 = c.V1 << 4;
      c.A0 = c.A0 - c.V1;
      c.A0 = c.A0 << 1;
      c.V1 = a.ReadU32(c.S1 + 164);
      c.V0 = c.V0 - c.A0;
      a.WriteU16(c.V1 + 98, (ushort)c.V0);
      c.RA = 2147557476;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = c.V0;
      // The object pointer is reloaded into A0 after the call, because A0 is not preserved across
      // calls. It stays there until the structure pointer at +140 is last needed.
      c.A0 = a.ReadU32(c.S1 + 164);
      c.A1 = a.ReadU32(c.A0 + 140);
      // Signed remainder by 4096. Negative values get 4095 added before the arithmetic shift so
      // the quotient truncates toward zero, and the remainder keeps the input's sign: 5000 gives
      // 904 and -5000 gives -904.
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)((int)c.V0 >> 12);
      } else {
        c.V0 = c.V1 + 4095;
        c.V0 = (uint)((int)c.V0 >> 12);
      }
      c.V0 = c.V0 << 12;
      c.V0 = c.V1 - c.V0;
      a.WriteU16(c.A1 + 78, (ushort)c.V0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0 + 24, 0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0, 0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0 + 4, 0);
      c.A1 = a.ReadU32(c.A0 + 140);
      // func_80068788 gets S0's byte at +91 in A0 and the address of structure +28 in A1.
      c.A0 = a.ReadU8(c.S0 + 91);
      c.A1 = c.A1 + 28;
      c.RA = 2147557572;
      MediEvil_game.func_80068788(c, m);
      c.A2 = a.ReadU32(c.S1 + 164);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = 32;
      a.WriteU32(c.V1 + 40, c.V0);
      c.V0 = a.ReadU32(c.A2 + 140);
      c.A1 = 2148401152;
      a.WriteU32(c.V0 + 44, 0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = a.ReadU32(c.S0 + 100);
      c.A1 = c.A1 + 4576;
      a.WriteU32(c.V1 + 48, c.V0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = 62500;
      a.WriteU32(c.V1 + 52, c.V0);
      // The halfwords at S0+94 and S0+96 index halfwords in the table at 2148401152 + 4576.
      // Shifting left by one and masking with 16380 clears the low bit and wraps at 8192, so index
      // 5 and index 8197 both read offset 8. The +96 entry fills the upper half of the word stored
      // at +56 and the +94 entry fills the lower half.
      c.V1 = a.ReadU16(c.S0 + 94);
      c.V0 = a.ReadU16(c.S0 + 96);
      c.V1 = c.V1 << 1;
      c.V1 = c.V1 & 16380;
      c.V0 = c.V0 << 1;
      c.V0 = c.V0 & 16380;
      c.V0 = c.V0 + c.A1;
      c.V1 = c.V1 + c.A1;
      c.A0 = a.ReadU16(c.V0);
      c.V0 = a.ReadU16(c.V1);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.A0 = c.A0 << 16;
      c.V0 = c.V0 | c.A0;
      // The low 16 bits of this constant are zero, so the halfword from S0+98 sits unchanged in
      // the low half of the word stored at +60.
      c.A0 = 27787264;
      a.WriteU32(c.V1 + 56, c.V0);
      c.V0 = a.ReadU16(c.S0 + 98);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = c.V0 | c.A0;
      a.WriteU32(c.V1 + 60, c.V0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = a.ReadU8(c.S0 + 90);
      a.WriteU32(c.V1 + 64, c.V0);
      c.V0 = a.ReadU32(c.A2 + 140);
      a.WriteU32(c.V0 + 68, 0);
      c.RA = a.ReadU32(c.SP + 24);
      c.S1 = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 32;
    }

    /// <summary>
    /// Runs the same steps as func_80011FEC_la from the quotient sign correction onward, with no
    /// prologue of its own. It expects A0 to hold the shifted high product, V1 the sign word, V0
    /// the value being reduced, and S0 and S1 as func_80011FEC_la sets them. A 32-byte frame must
    /// already hold RA, S1 and S0 at SP+24, SP+20 and SP+16, since it restores them and pops that
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_la(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.A0 = c.A0 - c.V1;
      c.V1 = c.A0 << 2;
      c.V1 = c.V1 + c.A0;
      c.A0 = c.V1 << 4;
      c.A0 = c.A0 - c.V1;
      c.A0 = c.A0 << 1;
      c.V1 = a.ReadU32(c.S1 + 164);
      c.V0 = c.V0 - c.A0;
      a.WriteU16(c.V1 + 98, (ushort)c.V0);
      c.RA = 2147557476;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = c.V0;
      c.A0 = a.ReadU32(c.S1 + 164);
      c.A1 = a.ReadU32(c.A0 + 140);
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)((int)c.V0 >> 12);
      } else {
        c.V0 = c.V1 + 4095;
        c.V0 = (uint)((int)c.V0 >> 12);
      }
      c.V0 = c.V0 << 12;
      c.V0 = c.V1 - c.V0;
      a.WriteU16(c.A1 + 78, (ushort)c.V0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0 + 24, 0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0, 0);
      c.V0 = a.ReadU32(c.A0 + 140);
      a.WriteU32(c.V0 + 4, 0);
      c.A1 = a.ReadU32(c.A0 + 140);
      c.A0 = a.ReadU8(c.S0 + 91);
      c.A1 = c.A1 + 28;
      c.RA = 2147557572;
      MediEvil_game.func_80068788(c, m);
      c.A2 = a.ReadU32(c.S1 + 164);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = 32;
      a.WriteU32(c.V1 + 40, c.V0);
      c.V0 = a.ReadU32(c.A2 + 140);
      c.A1 = 2148401152;
      a.WriteU32(c.V0 + 44, 0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = a.ReadU32(c.S0 + 100);
      c.A1 = c.A1 + 4576;
      a.WriteU32(c.V1 + 48, c.V0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = 62500;
      a.WriteU32(c.V1 + 52, c.V0);
      c.V1 = a.ReadU16(c.S0 + 94);
      c.V0 = a.ReadU16(c.S0 + 96);
      c.V1 = c.V1 << 1;
      c.V1 = c.V1 & 16380;
      c.V0 = c.V0 << 1;
      c.V0 = c.V0 & 16380;
      c.V0 = c.V0 + c.A1;
      c.V1 = c.V1 + c.A1;
      c.A0 = a.ReadU16(c.V0);
      c.V0 = a.ReadU16(c.V1);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.A0 = c.A0 << 16;
      c.V0 = c.V0 | c.A0;
      c.A0 = 27787264;
      a.WriteU32(c.V1 + 56, c.V0);
      c.V0 = a.ReadU16(c.S0 + 98);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = c.V0 | c.A0;
      a.WriteU32(c.V1 + 60, c.V0);
      c.V1 = a.ReadU32(c.A2 + 140);
      c.V0 = a.ReadU8(c.S0 + 90);
      a.WriteU32(c.V1 + 64, c.V0);
      c.V0 = a.ReadU32(c.A2 + 140);
      a.WriteU32(c.V0 + 68, 0);
      c.RA = a.ReadU32(c.SP + 24);
      c.S1 = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 32;
    }

    /// <summary>
    /// The object's signed byte at +92 picks the mode. Mode 1 stores a func_800A43B8 value modulo
    /// 150 at +98, and mode 2 stores that remainder plus 150, so a drawn 1000 gives 250. Any other
    /// value, including 255 read as -1, leaves +98 untouched and calls nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001217C(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 24;
      a.WriteU32(c.SP + 16, c.S0);
      c.S0 = 528482304;
      c.V0 = a.ReadU32(c.S0 + 164);
      a.WriteU32(c.SP + 20, c.RA);
      c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
      c.V0 = 1;
      if (c.V1 != c.V0) {
        c.V0 = 2;
        if (c.V1 == c.V0) {
          c.RA = 2147557888;
          MediEvil_game.func_800A43B8(c, m);
          c.V1 = 458096640;
          c.V1 = c.V1 | 33205;
          long product = (long)(int)c.V0 * (long)(int)c.V1;
          c.LO = (uint)product;
          c.HI = (uint)(product >> 32);
          c.A0 = (uint)((int)c.V0 >> 31);
          c.A1 = c.HI;
          c.V1 = (uint)((int)c.A1 >> 4);
          c.V1 = c.V1 - c.A0;
          c.A0 = c.V1 << 2;
          c.A0 = c.A0 + c.V1;
          c.V1 = c.A0 << 4;
          c.V1 = c.V1 - c.A0;
          c.V1 = c.V1 << 1;
          c.V0 = c.V0 - c.V1;
          c.V1 = a.ReadU32(c.S0 + 164);
          c.V0 = c.V0 + 150;
          a.WriteU16(c.V1 + 98, (ushort)c.V0);
        }
      } else {
        c.RA = 2147557820;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A1 = c.HI;
        c.A0 = (uint)((int)c.A1 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.S0 + 164);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98, (ushort)c.V0);
      }
      c.RA = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 24;
    }

    /// <summary>
    /// Sets up the block at the object's +144, kept in S0, and one bit of func_800A43B8 picks the
    /// path. If the bit is clear, +64 becomes 1, func_8003B27C(object, 5, 0) is stored at +60 and
    /// func_8008C700 gets +100 and +68. If it is set, +64 becomes 0. Either way func_80068ED0 fills
    /// a result at SP+24, which leads to a record and its neighbour, and a direction from them is
    /// stored at +8 to +12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012250(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 56;
      a.WriteU32(c.SP + 44, c.S1);
      c.S1 = 528482304;
      c.V0 = a.ReadU32(c.S1 + 164);
      a.WriteU32(c.SP + 48, c.RA);
      a.WriteU32(c.SP + 40, c.S0);
      c.S0 = a.ReadU32(c.V0 + 144);
      c.RA = 2147558004;
      MediEvil_game.func_80047FC8(c, m);
      c.RA = 2147558012;
      MediEvil_game.func_800A43B8(c, m);
      c.V0 = c.V0 & 1;
      if (c.V0 == 0) {
        c.A0 = 2;
        c.A1 = 1;
        c.V0 = c.A1;
        a.WriteU32(c.S0 + 64, c.V0);
        c.RA = 2147558064;
        MediEvil_game.func_80046D74(c, m);
        c.A1 = 5;
        c.A0 = a.ReadU32(c.S1 + 164);
        c.A2 = 0;
        c.RA = 2147558080;
        MediEvil_game.func_8003B27C(c, m);
        c.A0 = 2147549184;
        c.A0 = c.A0 + 26328;
        c.A1 = c.S0 + 100;
        c.A2 = c.S0 + 68;
        a.WriteU32(c.S0 + 60, c.V0);
        c.RA = 2147558104;
        MediEvil_game.func_8008C700(c, m);
        // A0 is 0 on both paths and is copied to A2, so func_80068ED0 gets A0 = A2 = 0, A1 =
        // object + 36, and A3 = SP+24 for the words read back below.
        c.A0 = 0;
      } else {
        c.A0 = 1;
        a.WriteU32(c.S0 + 64, 0);
        c.A1 = c.A0;
        c.RA = 2147558036;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 0;
      }
      c.V0 = 528482304;
      c.A2 = c.A0;
      c.A1 = a.ReadU32(c.V0 + 164);
      c.A3 = c.SP + 24;
      c.A1 = c.A1 + 36;
      c.RA = 2147558132;
      MediEvil_game.func_80068ED0(c, m);
      // The words at SP+28 and SP+36 are an entry index and a record index. Entries are reached
      // through 2148466688 - 4484, then +96, then +12, and are 12 bytes apart (index*3*4). Each
      // entry has a record count byte at +0 and a pointer to 8-byte records at +8.
      c.V0 = 2148466688;
      c.A0 = a.ReadU32(c.SP + 28);
      c.V1 = a.ReadU32(c.V0 - 4484);
      c.V0 = c.A0 << 1;
      c.V1 = a.ReadU32(c.V1 + 96);
      c.V0 = c.V0 + c.A0;
      c.V1 = a.ReadU32(c.V1 + 12);
      c.V0 = c.V0 << 2;
      c.A0 = c.V1 + c.V0;
      c.V1 = a.ReadU32(c.SP + 36);
      c.V0 = a.ReadU32(c.A0 + 8);
      c.A1 = c.V1 << 3;
      c.V0 = c.V0 + c.A1;
      a.WriteU32(c.SP + 16, c.V0);
      c.V0 = a.ReadU8(c.A0);
      c.V0 = c.V0 - 1;
      // SP+20 gets the record after the chosen one, or the one before it when the chosen index
      // equals the count minus one. With a count of 4, index 1 and index 3 both pair with record
      // 2.
      if (c.V1 != c.V0) {
        c.V1 = c.A1 + 8;
        c.V0 = a.ReadU32(c.A0 + 8);
      } else {
        c.V0 = a.ReadU32(c.A0 + 8);
        c.V1 = c.A1 - 8;
      }
      c.V0 = c.V0 + c.V1;
      a.WriteU32(c.SP + 20, c.V0);
      c.V0 = a.ReadU32(c.SP + 16);
      c.V1 = a.ReadU32(c.SP + 20);
      c.V0 = a.ReadU16(c.V0 + 4);
      c.V1 = a.ReadU16(c.V1 + 4);
      // Builds a vector from the neighbour minus the chosen record: +8 = chosen.+4 - neighbour.+4,
      // +10 = 0, +12 = neighbour.+0 - chosen.+0. That is the difference turned a quarter turn in
      // the plane of the +0 and +4 halfwords. func_800A4BCC then gets +8 as both A0 and A1.
      c.A0 = c.S0 + 8;
      a.WriteU16(c.S0 + 10, (ushort)0);
      c.V0 = c.V0 - c.V1;
      a.WriteU16(c.S0 + 8, (ushort)c.V0);
      c.V0 = a.ReadU32(c.SP + 20);
      c.V1 = a.ReadU32(c.SP + 16);
      c.V0 = a.ReadU16(c.V0);
      c.V1 = a.ReadU16(c.V1);
      c.A1 = c.A0;
      c.V0 = c.V0 - c.V1;
      a.WriteU16(c.S0 + 12, (ushort)c.V0);
      c.RA = 2147558300;
      MediEvil_game.func_800A4BCC(c, m);
      c.RA = 2147558308;
      MediEvil_game.func_800A43B8(c, m);
      // When the low bit of a second func_800A43B8 value is set, both components are negated to
      // point the other way, and +10 is written as 0 again.
      c.V0 = c.V0 & 1;
      if (c.V0 != 0) {
        c.V0 = a.ReadU16(c.S0 + 8);
        c.V1 = a.ReadU16(c.S0 + 12);
        a.WriteU16(c.S0 + 10, (ushort)0);
        c.V0 = 0 - c.V0;
        c.V1 = 0 - c.V1;
        a.WriteU16(c.S0 + 8, (ushort)c.V0);
        a.WriteU16(c.S0 + 12, (ushort)c.V1);
      }
      // +16 keeps the chosen record's pointer, and the word returned by func_8002B980 for the
      // address 2147549184 + 26316 goes to +156.
      c.A0 = 2147549184;
      c.V0 = a.ReadU32(c.SP + 16);
      c.A0 = c.A0 + 26316;
      a.WriteU32(c.S0 + 16, c.V0);
      c.RA = 2147558364;
      MediEvil_game.func_8002B980(c, m);
      a.WriteU32(c.S0 + 156, c.V0);
      c.RA = a.ReadU32(c.SP + 48);
      c.S1 = a.ReadU32(c.SP + 44);
      c.S0 = a.ReadU32(c.SP + 40);
      c.SP = c.SP + 56;
    }

    /// <summary>
    /// Calls func_8008C830 on +100 of the block at the object's +144 only when that block's +64
    /// word is exactly 1. func_80012250 stores that value on the path where it passes the same +100
    /// address to func_8008C700.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800123F4_la(CpuContext c, IMemory m) {
      PSMemory a = (PSMemory)m;
      c.V0 = 528482304;
      c.V0 = a.ReadU32(c.V0 + 164);
      c.SP = c.SP - 24;
      a.WriteU32(c.SP + 16, c.RA);
      c.A0 = a.ReadU32(c.V0 + 144);
      c.V1 = a.ReadU32(c.A0 + 64);
      c.V0 = 1;
      if (c.V1 == c.V0) {
        c.A0 = c.A0 + 100;
        c.RA = 2147558436;
        MediEvil_game.func_8008C830(c, m);
      }
      c.RA = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 24;
    }
  }
}
