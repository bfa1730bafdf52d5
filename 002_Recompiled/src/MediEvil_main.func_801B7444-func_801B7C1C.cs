/*
 * Helper routines work on globals addressed below 0x801D0000, taking arguments in A0–A3 and
 * returning results in V0, and saving RA and S registers in a stack frame carved from SP. A
 * halfword table, whose base is the word at -0x10EC, is accessed in units scaled by the shift
 * count in the low five bits of the word at -0x10C4: func_801B752C and func_801B7570 store values
 * shifted right, and func_801B7614 shifts them back left. Two walkers test an address against a
 * list of 8-byte entries at -0x1084, and other routines set bit fields in words reached through
 * the pointers at -0x10DC and -0x10D8. Two copiers move word blocks between a caller buffer and
 * globals near -0x1048, and several entries forward to another routine with a fixed first
 * argument.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_main {
	/// <summary>
	/// When the word at -0x10D0 is zero, makes three func_801B71C4 calls with first arguments 2, 1
	/// and 3. The first call passes the halfword at -0x10D4 shifted left by the table shift, and
	/// the last passes the caller's two arguments. Otherwise, both arguments go to func_801B6EA0
	/// unchanged. Either way, the second argument comes back in V0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7444(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10d0);
  // The arguments are parked in S1 and S0, with the old values saved first, because the calls
  // below may overwrite A0 and A1.
  c.SP = c.SP + 0xffffffe0;
  mem.WriteU32(c.SP + 0x14, c.S1);
  c.S1 = c.A0;
  mem.WriteU32(c.SP + 0x10, c.S0);
  c.S0 = c.A1;
  mem.WriteU32(c.SP + 0x18, c.RA);
  if (c.V0 == 0u) {
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU16(c.V0 - 0x10d4);
  c.A1 = 0x801d0000;
  c.A1 = mem.ReadU32(c.A1 - 0x10c4);
  c.A0 = 2;
  // Example: a halfword of 0x40 with a shift word of 3 gives 0x200.
  c.A1 = c.V0 << (int)(c.A1 & 0x1f);
  c.RA = 0x801b7484;
func_801B71C4(c, m);
  c.A0 = 1;
  c.RA = 0x801b748c;
func_801B71C4(c, m);
  c.A0 = 3;
  c.A1 = c.S1;
  c.A2 = c.S0;
  c.RA = 0x801b749c;
func_801B71C4(c, m);
  c.V0 = c.S0;
  } else {
  c.A0 = c.S1;
  c.A1 = c.S0;
  c.RA = 0x801b74b0;
func_801B6EA0(c, m);
  c.V0 = c.S0;
  }
  // Restores RA, S1 and S0 and pops the 32-byte frame, so the caller's S registers survive.
  c.RA = mem.ReadU32(c.SP + 0x18);
  c.S1 = mem.ReadU32(c.SP + 0x14);
  c.S0 = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x20;
}

	/// <summary>
	/// Makes the same three-call sequence as the zero branch of func_801B7444, but unconditionally
	/// and with 0 instead of 1 as the middle call's first argument. Returns the second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B74C8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe0;
  mem.WriteU32(c.SP + 0x14, c.S1);
  c.S1 = c.A0;
  mem.WriteU32(c.SP + 0x10, c.S0);
  c.S0 = c.A1;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU16(c.V0 - 0x10d4);
  c.A1 = 0x801d0000;
  c.A1 = mem.ReadU32(c.A1 - 0x10c4);
  c.A0 = 2;
  mem.WriteU32(c.SP + 0x18, c.RA);
  c.A1 = c.V0 << (int)(c.A1 & 0x1f);
  c.RA = 0x801b74fc;
func_801B71C4(c, m);
  c.A0 = 0;
  c.RA = 0x801b7504;
func_801B71C4(c, m);
  c.A0 = 3;
  c.A1 = c.S1;
  c.A2 = c.S0;
  c.RA = 0x801b7514;
func_801B71C4(c, m);
  c.V0 = c.S0;
  c.RA = mem.ReadU32(c.SP + 0x18);
  c.S1 = mem.ReadU32(c.SP + 0x14);
  c.S0 = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x20;
}

	/// <summary>
	/// Stores into slot A0 of the halfword table. With A2 zero, A1 is written as is; otherwise A1
	/// is first shifted right by the table shift. Only the low 16 bits land, so with a shift of 3
	/// the value 0x1000 is stored as 0x200.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B752C(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  // Slots are two bytes wide, so the index is doubled before it is added to the base.
  c.V0 = c.A0 << 1;
  if (c.A2 == 0u) {
  c.V1 = 0x801d0000;
  c.V1 = mem.ReadU32(c.V1 - 0x10ec);
  c.V0 = c.V0 + c.V1;
  mem.WriteU16(c.V0, (ushort)(c.A1));
  return;
  }
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x10ec);
  c.V1 = 0x801d0000;
  c.V1 = mem.ReadU32(c.V1 - 0x10c4);
  c.V0 = c.V0 + c.A0;
  c.V1 = c.A1 >> (int)(c.V1 & 0x1f);
  mem.WriteU16(c.V0, (ushort)(c.V1));
}

	/// <summary>
	/// Adjusts A1 and then, depending on A2, stores or returns it. When the word at -0x10C8 is
	/// nonzero, an A1 not divisible by the word at -0x10C0 has that divisor added and the bits of
	/// the word at -0x10BC cleared. With a divisor of 8 and a mask word of 7, 13 has remainder 5
	/// and becomes (13 + 8) &amp; ~7 = 16.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7570(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10c8);
  c.A2 = c.A0;
  if (c.V0 != 0u) {
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x10c0);
  if (c.A0 != 0u) 
  {
  c.LO = c.A1 / c.A0;
  c.HI = c.A1 % c.A0;
  }
  // A zero divisor skips the division and goes to Bios.Break.
  if (c.A0 == 0u) Bios.Break(c, m);
  c.V0 = c.HI;
  if (c.V0 != 0u) {
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10bc);
  c.A1 = c.A1 + c.A0;
  c.V0 = ~(0u | c.V0);
  c.A1 = c.A1 & c.V0;
  }
  }
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10c4);
  // A3 is the adjusted value shifted right by the table shift.
  c.A3 = c.A1 >> (int)(c.V0 & 0x1f);
  c.V0 = 0xfffffffe;
  c.V1 = c.A3;
  // An A2 of -2 returns the adjusted, unshifted value without touching the table.
  if (c.A2 == c.V0) {
  c.V0 = c.A1;
  return;
  }
  // An A2 of -1 returns the shifted value cut to 16 bits; the V0 = A1 assignment just before is
  // overwritten.
  c.V0 = 0xffffffff;
  if (c.A2 == c.V0) {
  c.V0 = c.A1;
  c.V0 = c.V1 & 0xffff;
  return;
  }
  // Any other A2 is a slot index: the shifted value is stored there and the adjusted, unshifted
  // value is returned.
  c.V0 = c.A1;
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x10ec);
  c.V1 = c.A2 << 1;
  c.V1 = c.V1 + c.A0;
  mem.WriteU16(c.V1, (ushort)(c.A3));
}

	/// <summary>
	/// Reads slot A0 of the halfword table and, unless A1 is -1, shifts the value left by the table
	/// shift, undoing the store-side right shift. Example: a stored 0x200 with a shift of 3 returns
	/// 0x1000, while the -1 case returns 0x200.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7614(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10ec);
  c.A0 = c.A0 << 1;
  c.A0 = c.A0 + c.V0;
  c.V0 = 0xffffffff;
  c.A0 = mem.ReadU16(c.A0 + 0x000);
  if (c.A1 != c.V0) {
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10c4);
  c.V0 = c.A0 << (int)(c.V0 & 0x1f);
  return;
  }
  c.V0 = c.A0;
}

	/// <summary>
	/// Rewrites bits 16–18 of the word the pointer at -0x10DC points to. The mask 0xFFF8FFFF clears
	/// them, then 0x50000 is set when A0 is zero and 0x30000 otherwise; all other bits are kept.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7650(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.A1 = 0x801d0000;
  c.A1 = mem.ReadU32(c.A1 - 0x10dc);
  c.V1 = 0xfff80000;
  c.V0 = mem.ReadU32(c.A1 + 0x000);
  c.V1 = c.V1 | 0xffff;
  c.V0 = c.V0 & c.V1;
  mem.WriteU32(c.A1, (uint)(c.V0));
  // The pointer is fetched again before the second read, so the OR applies to whatever it
  // designates at that moment.
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10dc);
  c.V1 = mem.ReadU32(c.V0 + 0x000);
  if (c.A0 == 0u) {
  c.A0 = 0x50000;
  } else {
  c.A0 = 0x30000;
  }
  c.V1 = c.V1 | c.A0;
  mem.WriteU32(c.V0, (uint)(c.V1));
}

	/// <summary>
	/// Clears bits 24–27 of the word behind the pointer at -0x10D8 and sets bit 29. Bit 29 lies
	/// outside the cleared field, so it stays set if it already was.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B76A8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x10d8);
  c.V1 = 0xf0ff0000;
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V1 = c.V1 | 0xffff;
  c.V0 = c.V0 & c.V1;
  c.V1 = 0x20000000;
  c.V0 = c.V0 | c.V1;
  mem.WriteU32(c.A0, (uint)(c.V0));
}

	/// <summary>
	/// Same as func_801B76A8, except that 0x22000000 is ORed in, so bit 25 inside the cleared field
	/// is set along with bit 29.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B76D0(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x10d8);
  c.V1 = 0xf0ff0000;
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V1 = c.V1 | 0xffff;
  c.V0 = c.V0 & c.V1;
  c.V1 = 0x22000000;
  c.V0 = c.V0 | c.V1;
  mem.WriteU32(c.A0, (uint)(c.V0));
}

	/// <summary>
	/// Runs 60 iterations, polling interrupts each time and multiplying the word at SP+4 by 13
	/// through shifts and adds (3v shifted left 2 gives 12v, plus v gives 13v). Starting from 13,
	/// the word goes 13, 169, 2197 and keeps wrapping in 32 bits. Nothing is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B76F8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xfffffff8;
  c.V0 = 0xd;
  mem.WriteU32(c.SP + 0x4, c.V0);
  mem.WriteU32(c.SP + 0x00, (uint)(0));
  while (true) {
  c.V0 = mem.ReadU32(c.SP + 0x00);
  // The loop ends on a signed compare of the counter at SP+0 against 60.
  c.V0 = ((int)c.V0 < 60) ? 1u : 0u;
  if (c.V0 == 0u) break;
  Interrupts.Poll(c, m);
  c.V1 = mem.ReadU32(c.SP + 0x4);
  c.V0 = c.V1 << 1;
  c.V0 = c.V0 + c.V1;
  c.V0 = c.V0 << 2;
  c.V0 = c.V0 + c.V1;
  mem.WriteU32(c.SP + 0x4, c.V0);
  c.V0 = mem.ReadU32(c.SP + 0x00);
  c.V0 = c.V0 + 1;
  mem.WriteU32(c.SP + 0x00, (uint)(c.V0));
  }
  c.SP = c.SP + 0x8;
}

	/// <summary>
	/// Passes control to Dispatcher.Call with 0xB0 as the dispatch value and T1 set to 7, leaving
	/// A0–A3 unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7760(CpuContext c, IMemory m) {
  c.T2 = 0xb0;
  c.T1 = 7;
  Dispatcher.Call(c, m, c.T2);
}

	/// <summary>
	/// Forwards A0 to func_801B51B0 as its second argument, with 4 as the first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7770(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  c.A1 = c.A0;
  c.A0 = 4;
  c.RA = 0x801b7784;
func_801B51B0(c, m);
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Updates and returns the word at -0x1158, mirroring it in bit 0x80 of the halfword at table
	/// offset 0x1AA. An A0 of 0 stores 0 and clears the bit. An A0 of 1 stores 1 and sets the bit,
	/// unless the word at -0x1154 is not 1 and func_801B78F0 reports a hit for the word at -0x1150;
	/// then it acts like 0. Any other A0 changes nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B77A0(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.S0);
  c.S0 = c.A0;
  mem.WriteU32(c.SP + 0x14, c.RA);
  bool release = c.S0 == 0u;
  bool update = release;
  if (!release) {
  c.V0 = 1;
  update = c.S0 == c.V0;
  if (update) {
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x1154);
  if (c.V0 != c.S0) {
  c.A0 = 0x801d0000;
  c.A0 = mem.ReadU32(c.A0 - 0x1150);
  c.RA = 0x801b780c;
func_801B78F0(c, m);
  release = c.V0 != 0u;
  }
  }
  }
  if (update) {
  c.V1 = 0x801d0000;
  c.V1 = mem.ReadU32(c.V1 - 0x10ec);
  c.V0 = mem.ReadU16(c.V1 + 0x1aa);
  c.At = 0x801d0000;
  if (release) {
  mem.WriteU32(c.At - 0x1158, 0);
  c.V0 = c.V0 & 0xff7f;
  } else {
  mem.WriteU32(c.At - 0x1158, (uint)(c.S0));
  c.V0 = c.V0 | 0x80;
  }
  mem.WriteU16(c.V1 + 0x1aa, (ushort)(c.V0));
  }
  // The word is reread, so V0 holds its value after any update, or its current value if nothing
  // changed.
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x1158);
  c.RA = mem.ReadU32(c.SP + 0x14);
  c.S0 = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Walks 8-byte entries from the base word at -0x1084. Word 0 has flags in bits 31 and 30 and a
	/// start in its low 28 bits, and word 1 is a length added to the start. Returns 1 when A0 is at
	/// or below a start, or inside start plus length. Returns 0 when the base is zero or an end
	/// entry is reached.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7870(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x1084);
  c.T0 = 0x80000000;
  if (c.V0 == 0u) {
  c.V0 = 0;
  return;
  }
  c.A3 = 0x40000000;
  c.A2 = 0x0fff0000;
  c.A2 = c.A2 | 0xffff;
  c.A1 = c.V0;
  while (true) {
  Interrupts.Poll(c, m);
  c.V1 = mem.ReadU32(c.A1 + 0x000);
  // Entries with bit 31 set are skipped, whatever their other bits.
  c.V0 = c.V1 & c.T0;
  if (c.V0 != 0u) {
  c.V0 = c.V1 & c.A3;
  } else {
  c.V0 = c.V1 & c.A3;
  // Bit 30 with bit 31 clear ends the walk with no match.
  if (c.V0 != 0u) {
  c.V1 = c.V1 & c.A2;
  break;
  }
  c.V1 = c.V1 & c.A2;
  // Example: start 0x1000, length 0x200. An A0 of 0x1100 returns 1, an A0 of 0x1300 moves to the
  // next entry, and an A0 of 0x800 returns 1 at once.
  c.V0 = (c.V1 < c.A0) ? 1u : 0u;
  if (c.V0 == 0u) {
  c.V0 = 1;
  return;
  }
  c.V0 = 1;
  c.V0 = mem.ReadU32(c.A1 + 0x4);
  c.V0 = c.V1 + c.V0;
  c.V0 = (c.A0 < c.V0) ? 1u : 0u;
  if (c.V0 != 0u) {
  c.V0 = 1;
  return;
  }
  c.V0 = 1;
  }
  c.A1 = c.A1 + 0x8;
  }
  c.V0 = 0;
}

	/// <summary>
	/// Runs the same walk as func_801B7870, but A0 is first shifted left by the table shift, so
	/// 0x200 with a shift of 3 is tested as 0x1000.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B78F0(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = 0x801d0000;
  c.V0 = mem.ReadU32(c.V0 - 0x10c4);
  c.V1 = 0x801d0000;
  c.V1 = mem.ReadU32(c.V1 - 0x1084);
  c.A0 = c.A0 << (int)(c.V0 & 0x1f);
  if (c.V1 == 0u) {
  c.V0 = 0;
  return;
  }
  c.T0 = 0x80000000;
  c.A3 = 0x40000000;
  c.A2 = 0x0fff0000;
  c.A2 = c.A2 | 0xffff;
  c.A1 = c.V1;
  while (true) {
  Interrupts.Poll(c, m);
  c.V1 = mem.ReadU32(c.A1 + 0x000);
  c.V0 = c.V1 & c.T0;
  if (c.V0 != 0u) {
  c.V0 = c.V1 & c.A3;
  } else {
  c.V0 = c.V1 & c.A3;
  if (c.V0 != 0u) {
  c.V1 = c.V1 & c.A2;
  break;
  }
  c.V1 = c.V1 & c.A2;
  c.V0 = (c.V1 < c.A0) ? 1u : 0u;
  if (c.V0 == 0u) {
  c.V0 = 1;
  return;
  }
  c.V0 = 1;
  c.V0 = mem.ReadU32(c.A1 + 0x4);
  c.V0 = c.V1 + c.V0;
  c.V0 = (c.A0 < c.V0) ? 1u : 0u;
  if (c.V0 != 0u) {
  c.V0 = 1;
  return;
  }
  c.V0 = 1;
  }
  c.A1 = c.A1 + 0x8;
  }
  c.V0 = 0;
}

	/// <summary>
	/// Calls func_801B5150 only when A0 is zero, then passes A0 to func_801B7C40. S0 keeps A0
	/// across the first call in case that call changes the register.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7980(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.S0);
  c.S0 = c.A0;
  mem.WriteU32(c.SP + 0x14, c.RA);
  if (c.S0 == 0u) {
  c.RA = 0x801b799c;
func_801B5150(c, m);
  }
  c.A0 = c.S0;
  c.RA = 0x801b79a4;
func_801B7C40(c, m);
  c.RA = mem.ReadU32(c.SP + 0x14);
  c.S0 = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Copies global blocks into the buffer at A0 and returns A0: 16 words from -0x1048 to offset
	/// 0, 16 from -0x1008 to offset 0x40, and 32 from -0xFC4 to offset 0x80, 256 bytes in all. The
	/// word at -0xFC8, between the second and third sources, is not copied.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B79B4(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.A2 = c.A0;
  c.A1 = 0x801d0000;
  c.A1 = c.A1 - 0x1048;
  // The counter starts at count minus one and the loop stops after the copy that takes it to -1,
  // so 0xF gives 16 words.
  c.V1 = 0xf;
  c.A3 = 0xffffffff;
  while (true) {
  Interrupts.Poll(c, m);
  c.V0 = mem.ReadU32(c.A1 + 0x000);
  c.A1 = c.A1 + 0x4;
  c.V1 = c.V1 + 0xffffffff;
  mem.WriteU32(c.A2, (uint)(c.V0));
  if (c.V1 == c.A3) break;
  c.A2 = c.A2 + 0x4;
  }
  // Each destination is reset from A0, so the increment after a loop has no effect.
  c.A2 = c.A2 + 0x4;
  c.A2 = c.A0 + 0x40;
  c.A1 = 0x801d0000;
  c.A1 = c.A1 - 0x1008;
  c.V1 = 0xf;
  c.A3 = 0xffffffff;
  while (true) {
  Interrupts.Poll(c, m);
  c.V0 = mem.ReadU32(c.A1 + 0x000);
  c.A1 = c.A1 + 0x4;
  c.V1 = c.V1 + 0xffffffff;
  mem.WriteU32(c.A2, (uint)(c.V0));
  if (c.V1 == c.A3) break;
  c.A2 = c.A2 + 0x4;
  }
  c.A2 = c.A2 + 0x4;
  c.A2 = c.A0 + 0x80;
  c.A1 = 0x801d0000;
  c.A1 = c.A1 - 0xfc4;
  c.V1 = 0x1f;
  c.A3 = 0xffffffff;
  while (true) {
  Interrupts.Poll(c, m);
  c.V0 = mem.ReadU32(c.A1 + 0x000);
  c.A1 = c.A1 + 0x4;
  c.V1 = c.V1 + 0xffffffff;
  mem.WriteU32(c.A2, (uint)(c.V0));
  if (c.V1 == c.A3) break;
  c.A2 = c.A2 + 0x4;
  }
  c.A2 = c.A2 + 0x4;
  c.V0 = c.A0;
}

	/// <summary>
	/// Copies the buffer's first 32 words back into the globals at -0x1048 and -0x1008, leaving the
	/// third block unwritten. It then calls func_801B7D30 with A1 of 0x20 and A0 set to -0x104C,
	/// directly before the first block, and then to -0xFC8, directly after the second. Returns the
	/// buffer address kept in S0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7A40(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.S0);
  c.S0 = c.A0;
  c.A1 = 0x801d0000;
  c.A1 = c.A1 - 0x1048;
  c.V1 = 0xf;
  c.A2 = 0xffffffff;
  mem.WriteU32(c.SP + 0x14, c.RA);
  while (true) {
  Interrupts.Poll(c, m);
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.A0 = c.A0 + 0x4;
  c.V1 = c.V1 + 0xffffffff;
  mem.WriteU32(c.A1, (uint)(c.V0));
  if (c.V1 == c.A2) break;
  c.A1 = c.A1 + 0x4;
  }
  c.A1 = c.A1 + 0x4;
  c.A1 = 0x801d0000;
  c.A1 = c.A1 - 0x1008;
  c.A0 = c.S0 + 0x40;
  c.V1 = 0xf;
  c.A2 = 0xffffffff;
  while (true) {
  Interrupts.Poll(c, m);
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.A0 = c.A0 + 0x4;
  c.V1 = c.V1 + 0xffffffff;
  mem.WriteU32(c.A1, (uint)(c.V0));
  if (c.V1 == c.A2) break;
  c.A1 = c.A1 + 0x4;
  }
  c.A1 = c.A1 + 0x4;
  c.A0 = 0x801d0000;
  c.A0 = c.A0 - 0x104c;
  c.A1 = 0x20;
  c.RA = 0x801b7ab4;
func_801B7D30(c, m);
  c.A0 = 0x801d0000;
  c.A0 = c.A0 - 0xfc8;
  c.A1 = 0x20;
  c.RA = 0x801b7ac4;
func_801B7D30(c, m);
  c.V0 = c.S0;
  c.RA = mem.ReadU32(c.SP + 0x14);
  c.S0 = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Returns the halfword at address A0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7AD8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.V0 = mem.ReadU16(c.A0);
}

	/// <summary>
	/// Sets bits in the word at A0 from A1, then calls func_801B7D30 with A0 and the halfword at
	/// A0. Bit 0 of A1 works inversely: when set it clears bit 27, and when clear it sets bit 27.
	/// Bit 1 sets bit 25 when present and clears it otherwise. Example: A1 of 2 on a zero word
	/// gives 0x0A000000.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7AE4(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  c.V0 = c.A1 & 1;
  mem.WriteU32(c.SP + 0x10, c.RA);
  if (c.V0 != 0u) {
  c.V1 = 0xf7ff0000;
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V1 = c.V1 | 0xffff;
  c.V0 = c.V0 & c.V1;
  } else {
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V1 = 0x8000000;
  c.V0 = c.V0 | c.V1;
  }
  mem.WriteU32(c.A0, (uint)(c.V0));
  c.V0 = c.A1 & 2;
  c.V1 = 0x2000000;
  if (c.V0 != 0u) {
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V0 = c.V0 | c.V1;
  } else {
  c.V1 = 0xfdff0000;
  c.V0 = mem.ReadU32(c.A0 + 0x000);
  c.V1 = c.V1 | 0xffff;
  c.V0 = c.V0 & c.V1;
  }
  mem.WriteU32(c.A0, (uint)(c.V0));
  c.A1 = mem.ReadU16(c.A0 + 0x000);
  c.RA = 0x801b7b50;
func_801B7D30(c, m);
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Forwards all registers to func_801B7DC0, adding only a frame that saves RA.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7B60(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  c.RA = 0x801b7b70;
func_801B7DC0(c, m);
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// With A0 zero, calls MDEC_in_sync_main and leaves V0 as that call sets it. Otherwise calls
	/// func_801B7F74 and returns bit 29 of its result as 0 or 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7B80(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  if (c.A0 == 0u) {
  c.RA = 0x801b7b94;
MDEC_in_sync_main(c, m);
  } else {
  c.RA = 0x801b7ba4;
func_801B7F74(c, m);
  c.V0 = c.V0 >> 29;
  c.V0 = c.V0 & 1;
  }
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Works like func_801B7B80, but uses MDEC_out_sync_main and bit 24.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7BBC(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  if (c.A0 == 0u) {
  c.RA = 0x801b7bd0;
MDEC_out_sync_main(c, m);
  } else {
  c.RA = 0x801b7be0;
func_801B7F74(c, m);
  c.V0 = c.V0 >> 24;
  c.V0 = c.V0 & 1;
  }
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Forwards A0 to func_801B51B0 as its second argument, with 0 as the first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7BF8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  c.A1 = c.A0;
  c.A0 = 0;
  c.RA = 0x801b7c0c;
func_801B51B0(c, m);
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

	/// <summary>
	/// Forwards A0 to func_801B51B0 as its second argument, with 1 as the first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801B7C1C(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
  c.SP = c.SP + 0xffffffe8;
  mem.WriteU32(c.SP + 0x10, c.RA);
  c.A1 = c.A0;
  c.A0 = 1;
  c.RA = 0x801b7c30;
func_801B51B0(c, m);
  c.RA = mem.ReadU32(c.SP + 0x10);
  c.SP = c.SP + 0x18;
}

}
