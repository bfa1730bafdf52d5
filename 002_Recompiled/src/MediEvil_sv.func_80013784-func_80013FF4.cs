/*
 * Each method follows one register convention: it reads and writes a CPU context and guest memory,
 * passes arguments in A0–A3, returns results in V0, and saves RA and any S registers it uses in a
 * stack frame before restoring them on exit. The methods share one object, found through the word
 * at offset 164 from the fixed address 528482304, and a state block reached through that object's
 * field at offset 144. In that block, word 36 holds a handle where zero means none, and word 40
 * holds a handle where -1 means none. func_800139F0 clears and initialises those fields;
 * func_80013E94 fills word 36; func_80013D18, func_80013D58 and func_80013FF4 use it or free it.
 * func_80013784 steps a motion record kept at offsets 7492–7525 of the same block and copies the
 * resulting position out to the object.
 */
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class MediEvil_sv
	{
		/// <summary>
		/// While the counter byte at 7525 is nonzero, adds the velocity words 7492/7496/7500 to the
		/// position words 7508/7512/7516 and raises 7496 by 3 each call. If it then calls
		/// func_80047F60, it writes the new position into the block (32-bit) and into the structure
		/// at object+12 (low 16 bits) before calling func_80047F98. When the counter is zero it
		/// calls func_8004847C instead. Always returns V0 = 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013784(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			// The mask keeps the stack pointer a 32-bit value when the frame size is subtracted or
			// added back.
			c.SP=(c.SP-32)&4294967295;
			mem.WriteU32(c.SP+20,c.S1);
			c.S1=528482304;
			c.A0=mem.ReadU32(c.S1+164);
			mem.WriteU32(c.SP+24,c.RA);
			mem.WriteU32(c.SP+16,c.S0);
			c.S0=mem.ReadU32(c.A0+144);
			c.V0=mem.ReadU8(c.S0+7525);
			if (c.V0 != 0)
			{
			  c.V0=mem.ReadU32(c.S0+7508);
			  c.V1=mem.ReadU32(c.S0+7492);
			  c.A0=mem.ReadU32(c.S0+7496);
			  c.A1=mem.ReadU32(c.S0+7500);
			  c.V0=c.V0+c.V1;
			  mem.WriteU32(c.S0+7508,c.V0);
			  c.V0=mem.ReadU32(c.S0+7512);
			  c.V1=mem.ReadU32(c.S0+7516);
			  c.V0=c.V0+c.A0;
			  c.V1=c.V1+c.A1;
			  mem.WriteU32(c.S0+7512,c.V0);
			  c.V0=c.A0;
			  mem.WriteU32(c.S0+7516,c.V1);
			  c.V1=mem.ReadU32(c.S0+7512);
			  c.V0=c.V0+3;
			  // The branch splits on the updated 7512: at -800 or below it only stores the raised
			  // velocity; above -800 it bounces.
			  c.V1=(uint)((int)c.V1 < -799 ? 1 : 0);
			  if (c.V1 != 0) {
			    mem.WriteU32(c.S0+7496,c.V0);
			  } else {
			    mem.WriteU32(c.S0+7496,c.V0);
			    c.V0=mem.ReadU8(c.S0+7525);
			    // 4294966496 is -800 as a 32-bit value, so 7512 is clamped to -800 before the
			    // bounce is applied.
			    c.V1=4294966496;
			    mem.WriteU32(c.S0+7512,c.V1);
			    c.V1=c.A1;
			    c.V0=c.V0-1;
			    mem.WriteU8(c.S0+7525,(byte)c.V0);
			    c.V0=c.V0&255;
			    // The counter is decremented first and the new value sets the rebound: counter 3
			    // becomes 2, and 7496 becomes -(2<<3) = -16. A counter that reaches zero ends the
			    // motion on the next call.
			    c.V0=c.V0 << 3;
			    c.V0=0-c.V0;
			    mem.WriteU32(c.S0+7496,c.V0);
			    c.V0=mem.ReadU32(c.S0+7492);
			    // Arithmetic shifts by 2 quarter the other two velocity components while keeping
			    // their sign, for example 40 becomes 10 and -40 becomes -10.
			    c.V1=(uint)((int)c.V1 >> 2);
			    mem.WriteU32(c.S0+7500,c.V1);
			    c.V0=(uint)((int)c.V0 >> 2);
			    mem.WriteU32(c.S0+7492,c.V0);
			  }
			  // The copy below runs only when this call returns nonzero, and that value becomes
			  // the argument to func_80047F60.
			  c.A0=42067;
			  c.A1=1;
			  c.RA=2147563588;
			  MediEvil_game.func_80049B64(c, m);
			  if (c.V0 != 0)
			  {
			    c.A0=c.V0;
			    c.RA=2147563604;
			    MediEvil_game.func_80047F60(c, m);
			    // The object and block pointers are reloaded after the call, and the writes go to
			    // the same block that S0 points to unless the callee changed the pointer at offset
			    // 164.
			    c.V0=mem.ReadU32(c.S1+164);
			    c.V1=mem.ReadU32(c.V0+144);
			    c.V0=mem.ReadU32(c.S0+7508);
			    mem.WriteU32(c.V1+0,c.V0);
			    c.A0=mem.ReadU32(c.S1+164);
			    c.V0=mem.ReadU32(c.S0+7512);
			    c.V1=mem.ReadU32(c.A0+144);
			    mem.WriteU32(c.V1+4,c.V0);
			    c.V1=mem.ReadU32(c.A0+144);
			    c.V0=mem.ReadU32(c.S0+7516);
			    mem.WriteU32(c.V1+8,c.V0);
			    c.V1=mem.ReadU32(c.A0+12);
			    c.V0=mem.ReadU16(c.S0+7508);
			    mem.WriteU16(c.V1+20,(ushort)c.V0);
			    c.V1=mem.ReadU32(c.A0+12);
			    c.V0=mem.ReadU16(c.S0+7512);
			    mem.WriteU16(c.V1+22,(ushort)c.V0);
			    c.V1=mem.ReadU32(c.A0+12);
			    c.V0=mem.ReadU16(c.S0+7516);
			    mem.WriteU16(c.V1+24,(ushort)c.V0);
			    c.RA=2147563712;
			    MediEvil_game.func_80047F98(c, m);
			  }
			} else {
			  // With the counter at zero, A0 still holds the object pointer read at entry.
			  c.A1=3;
			  c.RA=2147563728;
			  MediEvil_game.func_8004847C(c, m);
			}
			c.RA=mem.ReadU32(c.SP+24);
			c.S1=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);
			c.V0=0;

			c.SP=(c.SP+32)&4294967295;
		}

		/// <summary>
		/// Calls func_80047FC8, then calls func_80046D74 with A1 = 1 and A0 chosen by bit 512 of
		/// the flag word at offset 40 of the object's +12 structure: 1 when the bit is clear, 3
		/// when it is set. func_8001393C and func_80013E94 set that bit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800138E8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP=(c.SP-24)&4294967295;
			mem.WriteU32(c.SP+16,c.RA);
			c.RA=2147563768;
			MediEvil_game.func_80047FC8(c, m);
			c.V0=528482304;
			c.V0=mem.ReadU32(c.V0+164);
			c.V0=mem.ReadU32(c.V0+12);
			c.V0=mem.ReadU32(c.V0+40);
			c.V0=c.V0&512;
			if (c.V0 == 0)
			{
			  c.A0=1;
			} else {
			  c.A0=1;
			  c.A0=3;
			}
			c.A1=1;
			c.RA=2147563820;
			MediEvil_game.func_80046D74(c, m);
			c.RA=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+24)&4294967295;
		}

		/// <summary>
		/// Looks at the record whose pointer is stored at 2148466688-9432. If its first halfword is
		/// not 1, it calls func_80047210 with A1 = that record. If it is 1, the signed byte at
		/// object+92 equals 1, and the type halfword found through record+4 is not 13, it sets bit
		/// 512, then calls func_80046D74(2,1), func_8004B54C(1, 2148466688-10560, 3) and
		/// func_80048548(121,1).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001393C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=2148466688;
			c.A1=mem.ReadU32(c.V0-9432);
			c.SP=(c.SP-24)&4294967295;
			mem.WriteU32(c.SP+16,c.RA);
			c.V1=mem.ReadU16(c.A1+0);
			c.V0=1;
			if (c.V1 != c.V0)
			{
			  c.V0=528482304;
			  c.RA=2147564000;
			  MediEvil_game.func_80047210(c, m);
			} else {
			  c.V0=528482304;
			  c.A0=mem.ReadU32(c.V0+164);
			  c.V0=(uint)(sbyte)mem.ReadU8(c.A0+92);
			  // V1 still holds 1 from the test above, so this compares the signed byte with 1.
			  if (c.V0 == c.V1)
			  {
			    c.V0=mem.ReadU32(c.A1+4);
			    c.V0=mem.ReadU32(c.V0+12);
			    c.V1=mem.ReadU16(c.V0+4);
			    c.V0=13;
			    // A type of 13 leaves the flag and all calls untouched.
			    if (c.V1 == c.V0)
			    {
			      c.A1=1;
			    } else {
			      c.A1=1;
			      c.V0=mem.ReadU32(c.A0+12);
			      c.A0=2;
			      c.V1=mem.ReadU32(c.V0+40);
			      c.V1=c.V1|512;
			      mem.WriteU32(c.V0+40,c.V1);
			      c.RA=2147563952;
			      MediEvil_game.func_80046D74(c, m);
			      c.A0=1;
			      c.A1=2148466688;
			      c.A1=c.A1-10560;
			      c.A2=3;
			      c.RA=2147563972;
			      MediEvil_game.func_8004B54C(c, m);
			      c.A0=121;
			      c.A1=1;
			      c.RA=2147563984;
			      MediEvil_game.func_80048548(c, m);
			    }
			  }
			}
			c.RA=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+24)&4294967295;
		}

		/// <summary>
		/// Sets up the state block: calls func_80047FC8 and func_80046D74(1,1), writes three
		/// halfwords at offsets 64–68 of the object's +128 structure, and passes them to
		/// func_800A7A3C. It then fills four 8-byte entries at the start of the block and stores
		/// derived magnitudes and cleared handles. Later calls rely on word 36 being 0 and word 40
		/// being -1 after this method runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800139F0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP=(c.SP-48)&4294967295;
			mem.WriteU32(c.SP+16,c.S0);
			c.S0=528482304;
			c.V0=mem.ReadU32(c.S0+164);
			mem.WriteU32(c.SP+40,c.RA);
			mem.WriteU32(c.SP+36,c.S5);
			mem.WriteU32(c.SP+32,c.S4);
			mem.WriteU32(c.SP+28,c.S3);
			mem.WriteU32(c.SP+24,c.S2);
			mem.WriteU32(c.SP+20,c.S1);
			c.S2=mem.ReadU32(c.V0+144);
			c.S1=0;
			c.RA=2147564068;
			MediEvil_game.func_80047FC8(c, m);
			c.A0=1;
			c.A1=c.A0;
			c.RA=2147564080;
			MediEvil_game.func_80046D74(c, m);
			c.A0=mem.ReadU32(c.S0+164);
			c.V0=mem.ReadU32(c.A0+128);
			mem.WriteU16(c.V0+64,0);
			c.V0=mem.ReadU32(c.A0+12);
			c.S4=c.S0;
			c.V0=mem.ReadU8(c.V0+17);
			c.V1=mem.ReadU32(c.A0+128);
			// ((b+32)>>6)<<10 rounds the byte to the nearest multiple of 64 and scales it by 16:
			// for b = 100, 132>>6 = 2 and 2<<10 = 2048. Bytes 0–255 give 0–4096.
			c.V0=c.V0+32;
			c.V0=(uint)((int)c.V0 >> 6);
			c.V0=c.V0 << 10;
			mem.WriteU16(c.V1+66,(ushort)c.V0);
			c.V0=mem.ReadU32(c.A0+128);
			c.A1=c.A0+16;
			mem.WriteU16(c.V0+68,0);
			c.A0=mem.ReadU32(c.A0+128);
			c.S0=c.S2;
			c.A0=c.A0+64;
			c.RA=2147564160;
			MediEvil_game.func_800A7A3C(c, m);
			c.V0=mem.ReadU32(c.S4+164);
			c.V1=2147614720;
			c.V0=mem.ReadU32(c.V0+124);
			// S5 points at a byte table of indices. Each index selects an 8-byte entry from the
			// list at (object+124)+4.
			c.S5=c.V1-24324;
			c.S3=mem.ReadU32(c.V0+4);
			c.A2=c.S0;
			// Runs exactly four times. Each pass calls func_800A4588 with A0 = object+16, A1 = the
			// selected entry, and A2 = block + 8×pass, so the block's bytes 0–31 are written in
			// order.
			while (true)
			{
ZalriVel.Runtime.Interrupts.Poll(c, m);
			  c.S0=c.S0+8;
			  c.V0=c.S1+c.S5;
			  c.S1=c.S1+1;
			  c.A0=mem.ReadU32(c.S4+164);
			  c.A1=mem.ReadU8(c.V0+0);
			  c.A0=c.A0+16;
			  c.A1=c.A1 << 3;
			  c.A1=c.S3+c.A1;
			  c.RA=2147564220;
			  MediEvil_game.func_800A4588(c, m);
			  c.V0=(uint)(c.S1 < 4 ? 1 : 0);
			  if (c.V0 == 0) {
				break;
			  }
			  c.A2=c.S0;
			}
			c.A2=c.S0;
			c.V1=mem.ReadU16(c.S2+0);
			c.A0=mem.ReadU16(c.S2+4);
			mem.WriteU32(c.S2+36,0);
			// Computes the 16-bit absolute value with a sign mask, xor and subtract: 0xFFF0 (-16)
			// has mask -1, so it becomes 0xFFFF000F - (-1) = 0xFFFF0010, and 16 is stored.
			c.V0=c.V1 << 16;
			c.V0=(uint)((int)c.V0 >> 31);
			c.V1=c.V1^c.V0;
			c.V1=c.V1-c.V0;
			c.V0=c.A0 << 16;
			c.V0=(uint)((int)c.V0 >> 31);
			c.A0=c.A0^c.V0;
			mem.WriteU16(c.S2+32,(ushort)c.V1);
			c.V1=528482304;
			c.V1=mem.ReadU32(c.V1+164);
			c.A0=c.A0-c.V0;
			mem.WriteU16(c.S2+34,(ushort)c.A0);
			c.V0=mem.ReadU32(c.V1+12);
			c.V0=mem.ReadU8(c.V0+6);
			// A byte below 2 at offset 6 of the +12 structure sets bit 4 of the object's byte 52.
			// Either way, word 40 ends as -1.
			c.V0=(uint)(c.V0 < 2 ? 1 : 0);
			if (c.V0 == 0)
			{
			  c.V0=4294967295;
			} else {
			  c.V0=4294967295;
			  c.V0=mem.ReadU8(c.V1+52);
			  c.V0=c.V0|4;
			  mem.WriteU8(c.V1+52,(byte)c.V0);
			  c.V0=4294967295;
			}
			mem.WriteU32(c.S2+40,c.V0);
			c.RA=mem.ReadU32(c.SP+40);
			c.S5=mem.ReadU32(c.SP+36);
			c.S4=mem.ReadU32(c.SP+32);
			c.S3=mem.ReadU32(c.SP+28);
			c.S2=mem.ReadU32(c.SP+24);
			c.S1=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+48)&4294967295;
		}

		/// <summary>
		/// Does nothing while bit 16 of object+80 is set (set by func_80013E94) or while byte 6 of
		/// the +12 structure is 1. Otherwise it may call func_80014054 for a matching list entry
		/// and releases the word-40 handle when the halfword at +1692 is zero. When the object's
		/// position words 36/40/44 differ from the halfwords at (object+128)+120..124, it tries
		/// func_800142F4, then func_800143F8, and on success calls func_800485EC with those
		/// halfwords.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013B5C_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=528482304;
			c.A1=mem.ReadU32(c.V0+164);
			c.SP=(c.SP-32)&4294967295;
			mem.WriteU32(c.SP+24,c.RA);
			mem.WriteU32(c.SP+20,c.S1);
			mem.WriteU32(c.SP+16,c.S0);
			c.V0=mem.ReadU32(c.A1+80);
			c.S1=mem.ReadU32(c.A1+144);
			c.V0=c.V0&16;
			if (c.V0 == 0)
			{
			  c.V0=mem.ReadU32(c.A1+12);
			  c.V1=mem.ReadU8(c.V0+6);
			  c.V0=1;
			  if (c.V1 == c.V0)
			  {
			    c.V0=2148466688;
			  } else {
			    c.V0=2148466688;
			    c.V0=mem.ReadU32(c.V0-9412);
			    c.V1=mem.ReadU32(c.V0+1328);
			    c.V0=mem.ReadU32(c.V1+128);
			    c.V0=mem.ReadU8(c.V0+164);
			    // The linear search runs only when bit 8 of that byte is set. It uses the count at
			    // (V1+8)+70 and steps through 96-byte entries looking for one whose word 72 is
			    // this object. A count of zero skips the search.
			    c.V0=c.V0&8;
			    if (c.V0 == 0)
			    {
			      c.V0=2148466688;
			    } else {
			      c.V0=2148466688;
			      c.V0=mem.ReadU32(c.V1+8);
			      c.V1=mem.ReadU32(c.V1+124);
			      c.V0=mem.ReadU16(c.V0+70);
			      c.V1=mem.ReadU32(c.V1+4);
			      if (c.V0 == 0)
			      {
			        c.A0=0;
			      } else {
			        c.A0=0;
			        c.A2=c.A1;
			        c.A1=c.V0;
			        bool found = false;
			        while (true)
			        {
ZalriVel.Runtime.Interrupts.Poll(c, m);
			          c.V0=mem.ReadU32(c.V1+72);
			          if (c.V0 == c.A2)
			          {
			            c.A0=c.A0+1;
			            found = true;
			            break;
			          }
			          c.A0=c.A0+1;
			          c.V0=(uint)(c.A0 < c.A1 ? 1 : 0);
			          if (c.V0 == 0) {
			            break;
			          }
			          c.V1=c.V1+96;
			        }
			        // On a match, A0 is the 1-based index of the matching entry, A1 is the count
			        // and V1 points at that entry.
			        if (found)
			        {
			          c.RA=2147564716;
			          func_80014054(c, m);
			        } else {
			          c.V1=c.V1+96;
			        }
			      }
			      c.V0=2148466688;
			    }
			    ZalriVel.Runtime.Interrupts.Poll(c, m);
			    c.V0=mem.ReadU32(c.V0-9412);
			    c.V0=(uint)(short)mem.ReadU16(c.V0+1692);
			    if (c.V0 != 0)
			    {
			      c.V0=528482304;
			    } else {
			      c.V0=528482304;
			      c.A0=mem.ReadU32(c.S1+40);
			      c.S0=4294967295;
			      if (c.A0 != c.S0)
			      {
			        c.A1=1;
			        c.RA=2147564604;
			        MediEvil_game.func_8006820C(c, m);
			        mem.WriteU32(c.S1+40,c.S0);
			        c.V0=528482304;
			      }
			    }
			    c.A0=mem.ReadU32(c.V0+164);
			    c.A1=mem.ReadU32(c.A0+128);
			    c.V0=mem.ReadU32(c.A0+36);
			    c.V1=(uint)(short)mem.ReadU16(c.A1+120);
			    bool unchanged = false;
			    // The fields are compared as 32-bit words against sign-extended halfwords, so all
			    // three must match for the update to be skipped.
			    if (c.V0 == c.V1)
			    {
			      c.V1=(uint)(short)mem.ReadU16(c.A1+122);
			      c.V0=mem.ReadU32(c.A0+40);
			      if (c.V0 == c.V1)
			      {
			        c.V1=(uint)(short)mem.ReadU16(c.A1+124);
			        c.V0=mem.ReadU32(c.A0+44);
			        unchanged = c.V0 == c.V1;
			      }
			    }
			    if (!unchanged)
			    {
			      c.S0=1;
			      c.RA=2147564692;
			      func_800142F4(c, m);
			      // func_800142F4 returning 1 goes straight to func_800485EC. Otherwise
			      // func_800143F8 must return 1.
			      if (c.V0 != c.S0)
			      {
			        c.V0=528482304;
			        c.RA=2147564732;
			        func_800143F8(c, m);
			        // If neither check returns 1, the method returns here and the handle in word
			        // 40 is not released.
			        if (c.V0 != c.S0)
			        {
			          c.V0=528482304;
			          c.RA=mem.ReadU32(c.SP+24);
			          c.S1=mem.ReadU32(c.SP+20);
			          c.S0=mem.ReadU32(c.SP+16);

			          c.SP=(c.SP+32)&4294967295;
			          return;
			        }
			        c.V0=528482304;
			      } else {
			        c.V0=528482304;
			      }
			      c.V0=mem.ReadU32(c.V0+164);
			      c.V0=mem.ReadU32(c.V0+128);
			      c.A0=(uint)(short)mem.ReadU16(c.V0+120);
			      c.A1=(uint)(short)mem.ReadU16(c.V0+122);
			      c.A2=(uint)(short)mem.ReadU16(c.V0+124);
			      c.A3=1;
			      c.RA=2147564776;
			      MediEvil_game.func_800485EC(c, m);
			    }
			    // -1 marks that no handle is held. It is written back after func_8006820C(handle,
			    // 1) so the handle is released only once.
			    c.A0=mem.ReadU32(c.S1+40);
			    c.S0=4294967295;
			    if (c.A0 != c.S0)
			    {
			      c.A1=1;
			      c.RA=2147564800;
			      MediEvil_game.func_8006820C(c, m);
			      mem.WriteU32(c.S1+40,c.S0);
			    }
			  }
			}
			c.RA=mem.ReadU32(c.SP+24);
			c.S1=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+32)&4294967295;
		}

		/// <summary>
		/// Restores RA, S1 and S0 and frees the 32 bytes without allocating anything itself. SP
		/// must therefore already point at a frame laid out like func_80013B5C_sv's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D04_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.RA=mem.ReadU32(c.SP+24);
			c.S1=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+32)&4294967295;
		}

		/// <summary>
		/// Calls func_80058E2C with the block's word 36 only when that handle is nonzero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D18(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=528482304;
			c.V0=mem.ReadU32(c.V0+164);
			c.SP=(c.SP-24)&4294967295;
			mem.WriteU32(c.SP+16,c.RA);
			c.V0=mem.ReadU32(c.V0+144);
			c.A0=mem.ReadU32(c.V0+36);
			if (c.A0 != 0)
			{
			  c.RA=2147564872;
			  MediEvil_game.func_80058E2C(c, m);
			}
			c.RA=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+24)&4294967295;
		}

		/// <summary>
		/// Only an argument of A0 = 1 together with a nonzero word 36 leads to the call
		/// func_800482FC(0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013D58(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP=(c.SP-24)&4294967295;
			c.V0=528482304;
			c.V0=mem.ReadU32(c.V0+164);
			c.V1=1;
			mem.WriteU32(c.SP+16,c.RA);
			c.V0=mem.ReadU32(c.V0+144);
			if (c.A0 == c.V1)
			{
			  c.V0=mem.ReadU32(c.V0+36);
			  if (c.V0 != 0)
			  {
			    c.A0=0;
			    c.RA=2147564944;
			    MediEvil_game.func_800482FC(c, m);
			  }
			}
			c.RA=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+24)&4294967295;
		}

		/// <summary>
		/// Uses the same record as func_8001393C. A first halfword other than 1 leads to
		/// func_80047210. Otherwise func_800458E8 gets A0 = record+4's pointer and A1 = record+8's
		/// word when the type halfword is 11. For any other type it is called only if that pointer
		/// equals the one at offset 1328 of the structure at 2148466688-9412 and byte 6 of the
		/// object's +12 structure is 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013DA0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=2148466688;
			c.A1=mem.ReadU32(c.V0-9432);
			c.SP=(c.SP-24)&4294967295;
			mem.WriteU32(c.SP+16,c.RA);
			c.A2=mem.ReadU16(c.A1+0);
			c.V0=1;
			if (c.A2 == c.V0)
			{
			  c.A0=mem.ReadU32(c.A1+4);
			  c.V0=mem.ReadU32(c.A0+12);
			  c.V1=mem.ReadU16(c.V0+4);
			  c.V0=11;
			  if (c.V1 == c.V0)
			  {
			    c.V0=2148466688;
			  } else {
			    c.V0=2148466688;
			    c.V0=mem.ReadU32(c.V0-9412);
			    c.V0=mem.ReadU32(c.V0+1328);
			    if (c.A0 != c.V0)
			    {
			      c.V0=528482304;
			      c.RA=mem.ReadU32(c.SP+16);

			      c.SP=(c.SP+24)&4294967295;
			      return;
			    }
			    c.V0=528482304;
			    c.V0=mem.ReadU32(c.V0+164);
			    c.V0=mem.ReadU32(c.V0+12);
			    c.V0=mem.ReadU8(c.V0+6);
			    if (c.V0 != c.A2)
			    {
			      c.RA=mem.ReadU32(c.SP+16);

			      c.SP=(c.SP+24)&4294967295;
			      return;
			    }
			  }
			  c.A1=mem.ReadU32(c.A1+8);
			  c.RA=2147565092;
			  MediEvil_game.func_800458E8(c, m);
			} else {
			  c.RA=2147565108;
			  MediEvil_game.func_80047210(c, m);
			}
			c.RA=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+24)&4294967295;
		}

		/// <summary>
		/// Releases the word-40 handle through func_8006820C(handle, 1) if one is held and resets
		/// the word to -1. Repeated calls are harmless because of the -1 check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013E44(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=528482304;
			c.V0=mem.ReadU32(c.V0+164);
			c.SP=(c.SP-32)&4294967295;
			mem.WriteU32(c.SP+24,c.RA);
			mem.WriteU32(c.SP+20,c.S1);
			mem.WriteU32(c.SP+16,c.S0);
			c.S0=mem.ReadU32(c.V0+144);
			c.A0=mem.ReadU32(c.S0+40);
			c.S1=4294967295;
			if (c.A0 != c.S1)
			{
			  c.A1=1;
			  c.RA=2147565180;
			  MediEvil_game.func_8006820C(c, m);
			  mem.WriteU32(c.S0+40,c.S1);
			}
			c.RA=mem.ReadU32(c.SP+24);
			c.S1=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);

			c.SP=(c.SP+32)&4294967295;
		}

		/// <summary>
		/// Acts only when the signed byte at object+92 is 11. It creates a handle with
		/// func_80058614, stores it in word 36, passes it to func_80058BB8 with 30, 8 and 0, sets
		/// bit 16 so that func_80013B5C_sv stops, and calls func_80048548(131,1). It then releases
		/// the word-40 handle, clears byte 54 and adjusts flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013E94(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.SP=(c.SP-40)&4294967295;
			mem.WriteU32(c.SP+32,c.S2);
			c.S2=528482304;
			c.A0=mem.ReadU32(c.S2+164);
			c.V1=11;
			mem.WriteU32(c.SP+36,c.RA);
			mem.WriteU32(c.SP+28,c.S1);
			mem.WriteU32(c.SP+24,c.S0);
			c.V0=(uint)(sbyte)mem.ReadU8(c.A0+92);
			c.S0=mem.ReadU32(c.A0+144);
			if (c.V0 == c.V1)
			{
			  c.V0=mem.ReadU32(c.A0+112);
			  c.A0=mem.ReadU32(c.V0+4);
			  c.S1=4294967295;
			  c.RA=2147565272;
			  MediEvil_game.func_80058614(c, m);
			  c.A0=c.V0;
			  c.A1=30;
			  c.A2=8;
			  c.A3=0;
			  mem.WriteU32(c.S0+36,c.A0);
			  c.RA=2147565296;
			  MediEvil_game.func_80058BB8(c, m);
			  c.V1=mem.ReadU32(c.S2+164);
			  c.A0=131;
			  c.V0=mem.ReadU32(c.V1+80);
			  c.A1=1;
			  c.V0=c.V0|16;
			  mem.WriteU32(c.V1+80,c.V0);
			  c.RA=2147565324;
			  MediEvil_game.func_80048548(c, m);
			  c.A0=mem.ReadU32(c.S0+40);
			  if (c.A0 != c.S1)
			  {
			    c.A1=1;
			    c.RA=2147565348;
			    MediEvil_game.func_8006820C(c, m);
			    mem.WriteU32(c.S0+40,c.S1);
			  }
			  c.V0=mem.ReadU32(c.S2+164);
			  mem.WriteU8(c.V0+54,0);
			  c.A0=mem.ReadU32(c.S2+164);
			  c.V0=mem.ReadU32(c.A0+12);
			  c.V0=mem.ReadU8(c.V0+6);
			  c.A1=1;
			  if (c.V0 != c.A1)
			  {
			    // 4294967039 is all bits except bit 8 (256), so the AND clears only that flag in
			    // object+76, and only when byte 6 is 1.
			    c.V1=4294967039;
			  } else {
			    c.V1=4294967039;
			    c.V0=mem.ReadU32(c.A0+76);
			    c.V0=c.V0&c.V1;
			    mem.WriteU32(c.A0+76,c.V0);
			  }
			  c.V1=mem.ReadU32(c.S2+164);
			  c.A0=mem.ReadU32(c.V1+12);
			  c.V0=mem.ReadU32(c.A0+40);
			  c.V0=c.V0&512;
			  // Bit 512 guards this block, and it is set at the end, so func_80043434 and
			  // func_800434EC run once until the bit is cleared elsewhere. Both calls also need
			  // word 48 to equal 1.
			  if (c.V0 == 0)
			  {
			    c.V0=mem.ReadU32(c.A0+48);
			    if (c.V0 != c.A1)
			    {
			      c.A0=49;
			    } else {
			      c.A0=49;
			      c.A2=mem.ReadU16(c.V1+36);
			      c.A3=mem.ReadU16(c.V1+40);
			      c.V0=mem.ReadU16(c.V1+44);
			      c.A1=7;
			      // The fifth and sixth arguments are placed at SP+16 and SP+20, past the four
			      // register arguments. The fifth is the low halfword of object+44.
			      mem.WriteU32(c.SP+20,0);
			      mem.WriteU32(c.SP+16,c.V0);
			      c.RA=2147565492;
			      MediEvil_game.func_80043434(c, m);
			      c.RA=2147565500;
			      MediEvil_game.func_800434EC(c, m);
			      c.V0=mem.ReadU32(c.S2+164);
			      c.V1=mem.ReadU32(c.V0+12);
			      c.V0=mem.ReadU32(c.V1+40);
			      c.V0=c.V0|512;
			      mem.WriteU32(c.V1+40,c.V0);
			    }
			  }
			}
			c.RA=mem.ReadU32(c.SP+36);
			c.S2=mem.ReadU32(c.SP+32);
			c.S1=mem.ReadU32(c.SP+28);
			c.S0=mem.ReadU32(c.SP+24);

			c.SP=(c.SP+40)&4294967295;
		}

		/// <summary>
		/// When word 36 holds a handle, asks func_80058D3C about it. A zero result frees it with
		/// func_80058688 and clears the word, so the check is not repeated. Always returns V0 = 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80013FF4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
		{
			ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
			c.V0=528482304;
			c.V0=mem.ReadU32(c.V0+164);
			c.SP=(c.SP-24)&4294967295;
			mem.WriteU32(c.SP+20,c.RA);
			mem.WriteU32(c.SP+16,c.S0);
			c.S0=mem.ReadU32(c.V0+144);
			c.A0=mem.ReadU32(c.S0+36);
			if (c.A0 != 0)
			{
			  c.RA=2147565608;
			  MediEvil_game.func_80058D3C(c, m);
			  if (c.V0 == 0)
			  {
			    c.A0=mem.ReadU32(c.S0+36);
			    c.RA=2147565628;
			    MediEvil_game.func_80058688(c, m);
			    mem.WriteU32(c.S0+36,0);
			  }
			}
			c.RA=mem.ReadU32(c.SP+20);
			c.S0=mem.ReadU32(c.SP+16);
			c.V0=0;

			c.SP=(c.SP+24)&4294967295;
		}
	} // MediEvil_sv
} // Recompiled
