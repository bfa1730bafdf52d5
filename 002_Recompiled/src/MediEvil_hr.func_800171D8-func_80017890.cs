/*
 * Runs steps on a record whose address is kept in the word at 0x1F8000A4. One routine resets the
 * record and then branches on its state byte at +0x5C; standalone copies of that routine's case
 * bodies follow. Two routines look something up and react to the result, and the rest set or test
 * flag bits in the record's words at +0x4C, +0x50 and +0x54. Each method uses the CpuContext
 * registers MIPS-style: arguments go in A0–A3 (a fifth at SP+0x10) and results come back in V0.
 * Methods share data only through memory: func_80017470 sets the byte at 0x800EE93A that
 * func_8001783C tests, and func_800171D8 clears bits and a word that other methods later set or
 * check.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_hr {
  /// <summary>
  /// Resets fields of the shared record and then runs one step chosen by its state byte at +0x5C.
  /// It saves S0, S1 and RA in a 0x28-byte frame, and the standalone case methods below pop that
  /// same frame.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800171D8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 0x28;
    a.WriteU32(c.SP + 0x18, c.S0);
    c.S0 = 0x1F800000u;
    // V1 holds the record pointer; S1 keeps the pointer stored at record+0x90 for the writes made
    // later.
    c.V1 = a.ReadU32(c.S0 + 0xA4);
    a.WriteU32(c.SP + 0x20, c.RA);
    a.WriteU32(c.SP + 0x1C, c.S1);
    c.V0 = a.ReadU8(c.V1 + 0x5C);
    c.S1 = a.ReadU32(c.V1 + 0x90);
    c.V0 -= 8;
    // After subtracting 8, the unsigned test passes only for state bytes 8 and 9. For example, 7
    // becomes 0xFFFFFFFF and fails.
    c.V0 = (c.V0 < 2u) ? 1u : 0u;
    if (c.V0 != 0u) {
      c.V0 = 5u;
    }
    else {
      c.V0 = 5u;
      c.RA = 0x80017210u;
      MediEvil_game.func_800A43B8(c, m);
      // The multiply by 0x9C09C09D, the add, the shift by 7 and the sign correction give the
      // truncated quotient q = V0/210. The shifts then build 7q, 105q and 210q, and the
      // subtraction leaves V0 % 210 with V0's sign. For example, 500 gives q=2 and a remainder of
      // 80, and -500 gives -80.
      c.V1 = 0x9C090000u;
      c.V1 = c.V1 | 0xC09D;
      {long _d = (long)(int)c.V0 * (int)c.V1; c.LO = (uint)_d; c.HI = (uint)(_d >> 32);}
      c.V1 = (uint)((int)c.V0 >> 31);
      c.T0 = c.HI;
      c.A0 = c.T0 + c.V0;
      c.A0 = (uint)((int)c.A0 >> 7);
      c.A0 = c.A0 - c.V1;
      c.V1 = c.A0 << 3;
      c.V1 = c.V1 - c.A0;
      c.A0 = c.V1 << 4;
      c.A0 = c.A0 - c.V1;
      c.A0 = c.A0 << 1;
      // The division used V1 as scratch, so the record pointer is reloaded before the store below.
      c.V1 = a.ReadU32(c.S0 + 0xA4);
      c.V0 = c.V0 - c.A0;
      }
    // Offset 0x62 now holds 5 for states 8 and 9, or a remainder between -209 and 209.
    // func_800174F0 and func_8001761C handle a negative value here as a separate case.
    a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
    c.V0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.V0 + 0xA4);
    c.V0 = a.ReadU32(c.A0 + 0x8C);
    // Zeroes +0x18 of the sub-object at record+0x8C. func_8001761C picks its branch by testing
    // this word for zero.
    a.WriteU32(c.V0 + 0x18, 0u);
    c.V0 = a.ReadU32(c.A0 + 0x80);
    c.A1 = 0xFFFF0000u;
    a.WriteU32(c.V0 + 0x6C, 0u);
    // Copies the word at +0x34 of the object at record+0x8 into +0x68 of the object at
    // record+0x80.
    c.V0 = a.ReadU32(c.A0 + 0x8);
    c.V1 = a.ReadU32(c.A0 + 0x80);
    c.V0 = a.ReadU32(c.V0 + 0x34);
    // A1 becomes 0xFFFF7FFF, the mask that clears bit 0x8000 in the +0x54 flags.
    c.A1 = c.A1 | 0x7FFF;
    a.WriteU32(c.V1 + 0x68, c.V0);
    a.WriteU16(c.S1 + 0x2, 0);
    c.V0 = a.ReadU32(c.A0 + 0x50);
    // The two masks clear bits 0x0810 and 0x100 of the +0x50 flags. func_80017890 and the
    // 0x80017388 case set 0x100 again.
    c.V1 = 0xFFFFF7EF;
    c.V0 = c.V0 & c.V1;
    c.V1 = 0xFFFFFEFF;
    c.V0 = c.V0 & c.V1;
    a.WriteU32(c.A0 + 0x50, c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x54);
    c.V1 = a.ReadU32(c.A0 + 0x7C);
    c.V0 = c.V0 & c.A1;
    a.WriteU32(c.A0 + 0x54, c.V0);
    c.V1 = a.ReadU32(c.V1 + 0x4);
    c.V0 = a.ReadU16(c.V1 + 0xAE);
    c.V0 = c.V0 | 0x1;
    a.WriteU16(c.V1 + 0xAE, (ushort)c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x7C);
    c.V1 = a.ReadU32(c.V0 + 0x4);
    c.V0 = a.ReadU16(c.V1 + 0x10E);
    c.V0 = c.V0 | 0x1;
    a.WriteU16(c.V1 + 0x10E, (ushort)c.V0);
    c.V0 = a.ReadU32(c.A0 + 0x54);
    c.V1 = a.ReadU8(c.A0 + 0x5C);
    c.V0 = c.V0 & c.A1;
    // Subtracts 2 and sign-extends from 8 bits. The unsigned test below therefore accepts only
    // state bytes 2 to 16, as indices 0 to 14. Smaller states wrap to large unsigned values and
    // skip the switch.
    c.V1 = c.V1 - 0x2;
    c.V1 = c.V1 << 24;
    c.V1 = (uint)((int)c.V1 >> 24);
    a.WriteU32(c.A0 + 0x54, c.V0);
    c.V0 = (c.V1 < 0xFu) ? 1u : 0u;
    if (c.V0 == 0) {
      c.V0 = 0x80010000u;
    }
    else {
      c.V0 = 0x80010000u;
      // The table at 0x80010140 holds 4-byte code addresses. For example, state 5 gives index 3
      // and reads the entry at 0x8001014C. An entry of 0x8001745C goes straight to the epilogue.
      c.V0 = c.V0 + 0x140;
      c.V1 = c.V1 << 2;
      c.V1 = c.V1 + c.V0;
      c.V0 = a.ReadU32(c.V1);
      switch (c.V0) {
        case 0x80017330u: goto L_80017330;
        case 0x80017350u: goto L_80017350;
        case 0x80017388u: goto L_80017388;
        case 0x800173E4u: goto L_800173E4;
        case 0x80017400u: goto L_80017400;
        case 0x8001745Cu: goto L_8001745C;
      }
      // Any table entry without a label here is handed to the runtime dispatcher, and this method
      // returns at once.
      ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
      return;
      // Case: sets bit 0x8000 of +0x54 again, the bit cleared above.
      L_80017330:
      c.V0 = 0x1F800000u;
      c.V1 = a.ReadU32(c.V0 + 0xA4);
      c.V0 = a.ReadU32(c.V1 + 0x54);
      c.V0 = c.V0 | 0x8000;
      a.WriteU32(c.V1 + 0x54, c.V0);
      goto L_8001745C;
      // Case: stores 0x96 (150) in +0x68 of the +0x80 object. It then calls func_8003B088 with
      // record+0x24, sub-object+0x8, a stack buffer at SP+0x10 and 0. The halfword at SP+0x12 of
      // that buffer is copied to offset 0 of the object held in S1.
      L_80017350:
      c.V0 = 0x1F800000u;
      c.A0 = a.ReadU32(c.V0 + 0xA4);
      c.V0 = 0x96;
      c.A2 = c.SP + 0x10;
      c.V1 = a.ReadU32(c.A0 + 0x80);
      c.A3 = 0;
      a.WriteU32(c.V1 + 0x68, c.V0);
      c.A1 = a.ReadU32(c.A0 + 0x8C);
      c.A0 = c.A0 + 0x24;
      c.A1 = c.A1 + 0x8;
      c.RA = 0x8001737Cu;
      MediEvil_game.func_8003B088(c, m);
      c.V0 = a.ReadU16(c.SP + 0x12);
      a.WriteU16(c.S1, (ushort)c.V0);
      goto L_8001745C;
      // Case: sets bit 0x100 of +0x50 and stores 0x249F0 (150000) in +0x6C of the +0x80 object. If
      // func_80017968 on sub-object+0x8 returns 1, it calls func_80017A10(1); otherwise it calls
      // func_80046D74(1, 1).
      L_80017388:
      c.A1 = 0x20000;
      c.V0 = 0x1F800000u;
      c.V1 = a.ReadU32(c.V0 + 0xA4);
      c.A1 = c.A1 | 0x49F0;
      c.V0 = a.ReadU32(c.V1 + 0x50);
      c.A0 = a.ReadU32(c.V1 + 0x80);
      c.V0 = c.V0 | 0x100;
      a.WriteU32(c.V1 + 0x50, c.V0);
      a.WriteU32(c.A0 + 0x6C, c.A1);
      c.A0 = a.ReadU32(c.V1 + 0x8C);
      c.A0 = c.A0 + 0x8;
      c.RA = 0x800173B8u;
      func_80017968(c, m);
      c.V1 = 1;
      if (c.V0 != c.V1) {
        c.A0 = 1;
      }
      else {
        c.A0 = 1;
        c.RA = 0x800173CCu;
        func_80017A10(c, m);
        goto L_8001745C;
      }
      c.A1 = c.A0;
      c.RA = 0x800173DCu;
      MediEvil_game.func_80046D74(c, m);
      goto L_8001745C;
      // Case: only stores 150 in +0x68 of the +0x80 object.
      L_800173E4:
      c.V0 = 0x1F800000u;
      c.V0 = a.ReadU32(c.V0 + 0xA4);
      c.V1 = a.ReadU32(c.V0 + 0x80);
      c.V0 = 0x96;
      a.WriteU32(c.V1 + 0x68, c.V0);
      goto L_8001745C;
      // Case: acts only when the object at record+0xC has byte +6 equal to 1 and bit 0x200 of its
      // +0x28 flags clear. Setting that bit makes the step run once per object. It also clears bit
      // 0x1000 of +0x50 and bit 0x40 of +0x4C, which func_8001783C sets.
      L_80017400:
      c.V0 = 0x1F800000u;
      c.A1 = a.ReadU32(c.V0 + 0xA4);
      c.A0 = a.ReadU32(c.A1 + 0xC);
      c.V1 = a.ReadU8(c.A0 + 0x6);
      c.V0 = 1;
      if (c.V1 == c.V0) {
        c.V1 = a.ReadU32(c.A0 + 0x28);
        c.V0 = c.V1 & 0x200;
        if (c.V0 != 0) {
          c.V0 = c.V1 | 0x200;
        }
        else {
          c.V0 = c.V1 | 0x200;
          a.WriteU32(c.A0 + 0x28, c.V0);
          c.V0 = a.ReadU32(c.A1 + 0x50);
          c.V1 = 0xFFFFEFFF;
          c.V0 = c.V0 & c.V1;
          a.WriteU32(c.A1 + 0x50, c.V0);
          c.V0 = a.ReadU32(c.A1 + 0x4C);
          c.V1 = 0xFFFFFFBF;
          c.V0 = c.V0 & c.V1;
          a.WriteU32(c.A1 + 0x4C, c.V0);
        }
      }
    }
    L_8001745C:
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// Same body as the 0x80017330 case, but with no prologue. It reloads RA, S1 and S0 from SP+0x20,
  /// +0x1C and +0x18 and pops 0x28 bytes, so it must run only while func_800171D8's frame is on top
  /// of the stack.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017330(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000u;
    c.V1 = a.ReadU32(c.V0 + 0xA4);
    c.V0 = a.ReadU32(c.V1 + 0x54);
    c.V0 = c.V0 | 0x8000;
    a.WriteU32(c.V1 + 0x54, c.V0);
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// Same body as the 0x80017350 case, ending in the func_800171D8 epilogue. Besides that frame, it
  /// needs S1 to still hold the pointer func_800171D8 loaded from record+0x90.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017350(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000u;
    c.A0 = a.ReadU32(c.V0 + 0xA4);
    c.V0 = 0x96;
    // A2 points into the borrowed frame. func_80017968's neighbour func_8003B088 fills the buffer
    // there, and the halfword at SP+0x12 is read back afterwards.
    c.A2 = c.SP + 0x10;
    c.V1 = a.ReadU32(c.A0 + 0x80);
    c.A3 = 0;
    a.WriteU32(c.V1 + 0x68, c.V0);
    c.A1 = a.ReadU32(c.A0 + 0x8C);
    c.A0 = c.A0 + 0x24;
    c.A1 = c.A1 + 0x8;
    c.RA = 0x8001737Cu;
    MediEvil_game.func_8003B088(c, m);
    c.V0 = a.ReadU16(c.SP + 0x12);
    a.WriteU16(c.S1, (ushort)c.V0);
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// Same body as the 0x80017388 case. Its label is only the borrowed-frame epilogue, so it skips
  /// the 150 store done by the 0x800173E4 case.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017388(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.A1 = 0x20000;
    c.V0 = 0x1F800000u;
    c.V1 = a.ReadU32(c.V0 + 0xA4);
    c.A1 = c.A1 | 0x49F0;
    c.V0 = a.ReadU32(c.V1 + 0x50);
    c.A0 = a.ReadU32(c.V1 + 0x80);
    c.V0 = c.V0 | 0x100;
    a.WriteU32(c.V1 + 0x50, c.V0);
    a.WriteU32(c.A0 + 0x6C, c.A1);
    c.A0 = a.ReadU32(c.V1 + 0x8C);
    c.A0 = c.A0 + 0x8;
    c.RA = 0x800173B8u;
    func_80017968(c, m);
    c.V1 = 1;
    if (c.V0 != c.V1) {
      c.A0 = 1;
    }
    else {
      c.A0 = 1;
      c.RA = 0x800173CCu;
      func_80017A10(c, m);
      goto L_800173E4;
    }
    c.A1 = c.A0;
    c.RA = 0x800173DCu;
    MediEvil_game.func_80046D74(c, m);
    L_800173E4:
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// Stores 150 in +0x68 of the +0x80 object and pops the frame built by func_800171D8.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800173E4(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.V0 + 0xA4);
    c.V1 = a.ReadU32(c.V0 + 0x80);
    c.V0 = 0x96;
    a.WriteU32(c.V1 + 0x68, c.V0);
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// The run-once step on the object at record+0xC, ending with the borrowed-frame epilogue.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017400(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000u;
    c.A1 = a.ReadU32(c.V0 + 0xA4);
    c.A0 = a.ReadU32(c.A1 + 0xC);
    c.V1 = a.ReadU8(c.A0 + 0x6);
    c.V0 = 1;
    if (c.V1 == c.V0) {
      c.V1 = a.ReadU32(c.A0 + 0x28);
      c.V0 = c.V1 & 0x200;
      if (c.V0 != 0) {
        c.V0 = c.V1 | 0x200;
      }
      else {
        c.V0 = c.V1 | 0x200;
        a.WriteU32(c.A0 + 0x28, c.V0);
        c.V0 = a.ReadU32(c.A1 + 0x50);
        c.V1 = 0xFFFFEFFF;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A1 + 0x50, c.V0);
        c.V0 = a.ReadU32(c.A1 + 0x4C);
        c.V1 = 0xFFFFFFBF;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A1 + 0x4C, c.V0);
      }
    }
    c.RA = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1C);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
    return;
  }
  
  /// <summary>
  /// Reads the halfword through the pointer at 0x800EDB28; when it is 1, calls func_80048548(0x71,
  /// 1). The pointer and halfword are then read again. If the value is still 1 and the record's
  /// signed state byte is 15, it writes 1 to 0x800EE93A, the flag func_8001783C tests.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017470(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 0x20;
    a.WriteU32(c.SP + 0x14, c.S1);
    c.S1 = 0x800F0000u;
    // 0x800F0000 - 0x24D8 = 0x800EDB28, and the later 0x800F0000 - 0x16C6 = 0x800EE93A.
    c.V0 = a.ReadU32(c.S1 - 0x24D8);
    a.WriteU32(c.SP + 0x18, c.RA);
    a.WriteU32(c.SP + 0x10, c.S0);
    c.V0 = a.ReadU16(c.V0);
    c.S0 = 1;
    if (c.V0 != c.S0) {
      c.A0 = 0x71;
    }
    else {
      c.A0 = 0x71;
      c.A1 = c.S0;
      c.RA = 0x800174A0u;
      MediEvil_game.func_80048548(c, m);
    }
    c.V0 = a.ReadU32(c.S1 - 0x24D8);
    c.A0 = a.ReadU16(c.V0);
    if (c.A0 != c.S0) {
      c.V0 = 0x1F800000u;
    }
    else {
      c.V0 = 0x1F800000u;
      c.V0 = a.ReadU32(c.V0 + 0xA4);
      c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5C);
      c.V0 = 0xF;
      if (c.V1 != c.V0) {
        c.V0 = 0x800F0000u;
      }
      else {
        c.V0 = 0x800F0000u;
        // A0 equals 1 on this path, so the flag byte becomes 1.
        a.WriteU8(c.V0 - 0x16C6, (byte)c.A0);
      }
    }
    // On every path A0 still holds the halfword last read, and that value is the argument to
    // func_80047210.
    c.RA = 0x800174DCu;
    MediEvil_game.func_80047210(c, m);
    c.RA = a.ReadU32(c.SP + 0x18);
    c.S1 = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x20;
    return;
  }
  
  /// <summary>
  /// Two lookup attempts via func_80048DB8, each followed by a reaction; V0 is 0 on every return.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_800174F0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 0x18;
    a.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = 0x1F800000u;
    c.A3 = a.ReadU32(c.S0 + 0xA4);
    a.WriteU32(c.SP + 0x14, c.RA);
    // The first lookup runs only when bit 0x4000 of +0x48 is set. It calls func_80048DB8(0,
    // sub-object+0x28, record+0x10, record+0x24). The result is always stored at sub-object+0, and
    // a zero result ends the method.
    c.V0 = a.ReadU32(c.A3 + 0x48);
    c.V0 = c.V0 & 0x4000;
    if (c.V0 == 0) {
      c.A0 = 0;
    }
    else {
      c.A0 = 0;
      c.A2 = c.A3 + 0x10;
      c.A1 = a.ReadU32(c.A3 + 0x8C);
      c.A3 = c.A3 + 0x24;
      c.A1 = c.A1 + 0x28;
      c.RA = 0x8001752Cu;
      MediEvil_game.func_80048DB8(c, m);
      c.V1 = a.ReadU32(c.S0 + 0xA4);
      c.V1 = a.ReadU32(c.V1 + 0x8C);
      if (c.V0 == 0) {
        a.WriteU32(c.V1, c.V0);
        goto L_8001761C;
      }
      a.WriteU32(c.V1, c.V0);
      c.S0 = 0x1F800000u;
    }
    c.A3 = a.ReadU32(c.S0 + 0xA4);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x62);
    // A negative +0x62 value skips the second lookup and leads straight to func_80046D74(2, 1).
    if ((int)c.V0 < 0) {
      c.A0 = 2;
    }
    else {
      c.A0 = 2;
      // The 2 is overwritten; the lookup's first argument is 0.
      c.A0 = 0;
      c.A2 = c.A3 + 0x10;
      c.A1 = a.ReadU32(c.A3 + 0x8C);
      c.A3 = c.A3 + 0x24;
      c.A1 = c.A1 + 0x28;
      c.RA = 0x80017574u;
      MediEvil_game.func_80048DB8(c, m);
      c.A0 = a.ReadU32(c.S0 + 0xA4);
      c.V1 = a.ReadU32(c.A0 + 0x8C);
      if (c.V0 == 0) {
        a.WriteU32(c.V1, c.V0);
        goto L_8001761C;
      }
      // On a hit, the words at +0x24, +0x28 and +0x2C of the returned object are copied to
      // sub-object +0x8, +0xC and +0x10. That address is then passed to func_80017968.
      a.WriteU32(c.V1, c.V0);
      c.V1 = a.ReadU32(c.A0 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x24);
      a.WriteU32(c.V1 + 0x8, c.V0);
      c.V1 = a.ReadU32(c.A0 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x28);
      a.WriteU32(c.V1 + 0xC, c.V0);
      c.V1 = a.ReadU32(c.A0 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x2C);
      a.WriteU32(c.V1 + 0x10, c.V0);
      c.A0 = a.ReadU32(c.A0 + 0x8C);
      c.A0 = c.A0 + 0x8;
      c.RA = 0x800175E8u;
      func_80017968(c, m);
      c.V1 = 1;
      // If func_80017968 returns 1, 13 stays the argument; otherwise func_8004084C(13) supplies
      // it. Either way func_80046D74(argument, 1) follows.
      if (c.V0 == c.V1) {
        c.A0 = 0xD;
      }
      else {
        c.A0 = 0xD;
        c.RA = 0x800175FCu;
        MediEvil_game.func_8004084C(c, m);
        c.A0 = c.V0;
      }
      }
    c.A1 = 1;
    c.RA = 0x80017608u;
    MediEvil_game.func_80046D74(c, m);
    L_8001761C:
    c.V0 = 0;
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x18;
    return;
  }
  
  /// <summary>
  /// Returns 1 in V0 only when the lookup succeeds, and 0 otherwise.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_8001761C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 0x38;
    a.WriteU32(c.SP + 0x2c, c.S1);
    c.S1 = 0x1F800000u;
    c.A3 = a.ReadU32(c.S1 + 0xA4);
    a.WriteU32(c.SP + 0x30, c.RA);
    a.WriteU32(c.SP + 0x28, c.S0);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x62);
    c.S0 = a.ReadU32(c.A3 + 0x8);
    // A negative +0x62 value calls func_80046D74(1, 1) and returns 0 without a lookup.
    if ((int)c.V0 >= 0) {
      c.A0 = 0;
    }
    else {
      c.A0 = 0;
      c.A0 = 1;
      c.A1 = c.A0;
      c.RA = 0x80017650u;
      MediEvil_game.func_80046D74(c, m);
      c.V0 = 0;
      goto L_8001783C;
    }
    c.A2 = c.A3 + 0x10;
    c.A1 = a.ReadU32(c.A3 + 0x8C);
    c.A3 = c.A3 + 0x24;
    c.A1 = c.A1 + 0x28;
    c.RA = 0x8001766Cu;
    // Same lookup as in func_800174F0, but without the 0x4000 gate.
    MediEvil_game.func_80048DB8(c, m);
    c.A2 = a.ReadU32(c.S1 + 0xA4);
    c.V1 = a.ReadU32(c.A2 + 0x8C);
    if (c.V0 == 0) {
      a.WriteU32(c.V1, c.V0);
    }
    else {
      a.WriteU32(c.V1, c.V0);
      c.V1 = a.ReadU32(c.A2 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x24);
      a.WriteU32(c.V1 + 0x8, c.V0);
      c.V1 = a.ReadU32(c.A2 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x28);
      a.WriteU32(c.V1 + 0xC, c.V0);
      c.V1 = a.ReadU32(c.A2 + 0x8C);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = a.ReadU32(c.V0 + 0x2C);
      a.WriteU32(c.V1 + 0x10, c.V0);
      c.A0 = a.ReadU32(c.A2 + 0x8C);
      c.A0 = c.A0 + 0x8;
      c.RA = 0x800176E0u;
      func_80017968(c, m);
      c.V1 = 1;
      if (c.V0 == c.V1) {
        c.A0 = 0xD;
      }
      else {
        c.A0 = 0xD;
        c.RA = 0x800176F4u;
        MediEvil_game.func_8004084C(c, m);
        c.A0 = c.V0;
      }
      c.A1 = 1;
      c.RA = 0x80017700u;
      MediEvil_game.func_80046D74(c, m);
      c.V0 = 1;
      goto L_8001783C;
      }
    // The lookup failed. This branches on sub-object+0x18, which func_800171D8 zeroes and the end
    // of this method overwrites.
    c.A3 = a.ReadU32(c.A2 + 0x8C);
    c.V0 = a.ReadU32(c.A3 + 0x18);
    if (c.V0 != 0) {
      c.A0 = 0x800E0000u;
    }
    else {
      c.A0 = 0x800E0000u;
      // Squares the x and z gaps between record+0x24/+0x2C and the signed halfwords +0x14/+0x18 of
      // the record+0xC object. Only the low 32 bits of each square are summed, and the sum is
      // compared unsigned with the limit at +0x74 of the record+0x8 object. For example, gaps of
      // 30 and 40 give 2500: a limit of 2500 goes to func_800A43B8, while 2499 goes to
      // func_8004A184.
      c.V1 = a.ReadU32(c.A2 + 0xC);
      c.V0 = a.ReadU32(c.A2 + 0x24);
      c.A1 = (uint)(short)a.ReadU16(c.V1 + 0x14);
      c.V0 = c.V0 - c.A1;
      {long _d = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)_d; c.HI = (uint)(_d >> 32);}
      c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x18);
      c.V0 = a.ReadU32(c.A2 + 0x2C);
      c.A0 = c.LO;
      c.V0 = c.V0 - c.V1;
      {long _d = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)_d; c.HI = (uint)(_d >> 32);}
      c.V0 = a.ReadU32(c.S0 + 0x74);
      c.V1 = c.LO;
      c.V1 = c.A0 + c.V1;
      c.V0 = (c.V0 < c.V1) ? 1u : 0u;
      if (c.V0 == 0) {
        c.A0 = c.SP + 0x18;
      }
      else {
        c.A0 = c.SP + 0x18;
        // Builds a three-word vector at SP+0x18 from the signed halfwords +0x14, +0x16 and +0x18;
        // its address is the A0 argument.
        a.WriteU32(c.SP + 0x18, c.A1);
        c.V0 = a.ReadU32(c.A2 + 0xC);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x16);
        a.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0xC);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x18);
        a.WriteU32(c.SP + 0x20, c.V0);
        c.A1 = a.ReadU32(c.S0 + 0x68);
        c.A3 = a.ReadU32(c.A2 + 0x8C);
        c.A2 = a.ReadU32(c.S0 + 0x6C);
        c.A3 = c.A3 + 0x1C;
        c.RA = 0x800177A8u;
        MediEvil_game.func_8004A184(c, m);
        goto L_80017830;
        }
      c.RA = 0x800177B8u;
      MediEvil_game.func_800A43B8(c, m);
      // Adding 0xFFF before the shift makes negative values truncate toward zero. A1 thus becomes
      // V0 % 4096 with V0's sign, then is sign-extended from 16 bits. For example, 5000 gives 904
      // and -5000 gives -904.
      if ((int)c.V0 >= 0) {
        c.A1 = c.V0;
      }
      else {
        c.A1 = c.V0;
        c.A1 = c.V0 + 0xFFF;
      }
      c.A1 = (uint)((int)c.A1 >> 12);
      c.A1 = c.A1 << 12;
      c.A1 = c.V0 - c.A1;
      c.A1 = c.A1 << 16;
      c.V0 = a.ReadU32(c.S1 + 0xA4);
      c.A1 = (uint)((int)c.A1 >> 16);
      c.A2 = a.ReadU32(c.V0 + 0x8C);
      c.A0 = a.ReadU8(c.S0 + 0x5B);
      c.A2 = c.A2 + 0x1C;
      c.RA = 0x800177ECu;
      MediEvil_game.func_8004A62C(c, m);
      goto L_80017830;
      }
    // When +0x18 is nonzero, calls func_8004A2E0 with 0x800E1030, +0x70 of the record+0x8 object,
    // 0 and sub-object+0x1C. A fifth argument of 1 is placed at SP+0x10.
    c.A0 = c.A0 + 0x1030;
    c.A2 = 0;
    c.V0 = 1;
    a.WriteU32(c.SP + 0x10, c.V0);
    c.A1 = a.ReadU32(c.S0 + 0x70);
    c.A3 = c.A3 + 0x1C;
    c.RA = 0x80017810u;
    MediEvil_game.func_8004A2E0(c, m);
    // Whichever of the three calls ran, its result becomes the new sub-object+0x18.
    L_80017830:
    c.V1 = a.ReadU32(c.S1 + 0xA4);
    c.V1 = a.ReadU32(c.V1 + 0x8C);
    a.WriteU32(c.V1 + 0x18, c.V0);
    c.V0 = 0;
    L_8001783C:
    c.RA = a.ReadU32(c.SP + 0x30);
    c.S1 = a.ReadU32(c.SP + 0x2C);
    c.S0 = a.ReadU32(c.SP + 0x28);
    c.SP = c.SP + 0x38;
    return;
  }
  
  /// <summary>
  /// When the byte at 0x800EE93A is nonzero, calls func_80046D74(0x10, 1) and sets bit 0x1000 of
  /// +0x50 and bit 0x40 of +0x4C, the bits the run-once case clears. The byte is not cleared here,
  /// so each call repeats this while it stays set. Returns 0.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_8001783C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x800F0000u;
    c.V0 = a.ReadU8(c.V0 - 0x16C6);
    c.SP -= 0x18;
    if (c.V0 == 0) {
      a.WriteU32(c.SP + 0x10, c.RA);
    }
    else {
      a.WriteU32(c.SP + 0x10, c.RA);
      c.A0 = 0x10;
      c.A1 = 1;
      c.RA = 0x8001785Cu;
      MediEvil_game.func_80046D74(c, m);
      c.V0 = 0x1F800000u;
      c.A0 = a.ReadU32(c.V0 + 0xA4);
      c.V0 = a.ReadU32(c.A0 + 0x50);
      c.V1 = a.ReadU32(c.A0 + 0x4C);
      c.V0 = c.V0 | 0x1000;
      c.V1 = c.V1 | 0x40;
      a.WriteU32(c.A0 + 0x50, c.V0);
      a.WriteU32(c.A0 + 0x4C, c.V1);
    }
    c.RA = a.ReadU32(c.SP + 0x10);
    c.V0 = 0;
    c.SP = c.SP + 0x18;
    return;
  }
  
  /// <summary>
  /// Calls func_8003D838 with record+0x90's object plus 4; if that returns 0, sets bit 0x400 of the
  /// first word of the +0x80 object. It then sets bit 0x100 of +0x50 and bit 0x8000 of +0x54, the
  /// bits func_800171D8 clears, and returns 0.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80017890(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP -= 0x18;
    a.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = 0x1F800000u;
    c.V0 = a.ReadU32(c.S0 + 0xA4);
    a.WriteU32(c.SP + 0x14, c.RA);
    c.A0 = a.ReadU32(c.V0 + 0x90);
    c.A0 = c.A0 + 0x4;
    c.RA = 0x800178B0u;
    MediEvil_game.func_8003D838(c, m);
    if (c.V0 == 0) {
      c.V0 = a.ReadU32(c.S0 + 0xA4);
      c.V1 = a.ReadU32(c.V0 + 0x80);
      c.V0 = a.ReadU32(c.V1);
      c.V0 = c.V0 | 0x400;
      a.WriteU32(c.V1, c.V0);
    }
    c.V1 = a.ReadU32(c.S0 + 0xA4);
    c.A0 = a.ReadU32(c.V1 + 0x50);
    c.A1 = a.ReadU32(c.V1 + 0x54);
    c.A0 = c.A0 | 0x100;
    c.A1 = c.A1 | 0x8000;
    a.WriteU32(c.V1 + 0x50, c.A0);
    a.WriteU32(c.V1 + 0x54, c.A1);
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.V0 = 0;
    c.SP = c.SP + 0x18;
    return;
  }
}
