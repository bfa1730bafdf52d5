/*
 * Sets up and fills in memory records, working on a CpuContext register set and a PSMemory view of
 * memory. Each method takes its arguments in registers A0 to A3, and the first two keep values in
 * S registers saved on a 48-byte stack frame. func_80010190 adds up 16-bit sizes over a list of
 * 44-byte records and rounds the sum up to a multiple of 32. It stores size fields in the object
 * at A1, passes that object to func_800A48D0 and func_8009F530, then links the result back and
 * returns it in V0. func_800101D8_td resumes that same work partway through, func_80010310 writes
 * two header-plus-entry blocks, and func_800103C4 zero-fills a buffer whose address sits in a
 * global word.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
#pragma warning disable CS0219
#pragma warning disable CS8981
#pragma warning disable CS0164

namespace Recompiled {

public static partial class MediEvil_td {

	/// <summary>
	/// Takes a source in A0, the object to fill in A1, flags in A2 and an extra word in A3; returns
	/// in V0 the record produced by func_800A48D0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80010190(CpuContext c, IMemory m_)
	{
          PSMemory m = (PSMemory)m_;
          // RA and S0 to S4 are saved here and restored at the end, so callers get their S
          // registers back unchanged.
          c.SP = c.SP - 48;
          m.WriteU32(c.SP + 36, c.S3);
          c.S3 = c.A2;
          m.WriteU32(c.SP + 40, c.S4);
          c.S4 = c.A3;
          m.WriteU32(c.SP + 32, c.S2);
          c.S2 = 0;
          // Flag value 16 picks where the size list comes from; the same test at the end decides
          // which pointer is linked into the result.
          c.V0 = c.S3 & 16;
          m.WriteU32(c.SP + 44, c.RA);
          m.WriteU32(c.SP + 28, c.S1);
          if (c.V0 == 0) { m.WriteU32(c.SP + 24, c.S0); goto l0; }
          m.WriteU32(c.SP + 24, c.S0);
          c.S2 = c.A0;
          c.V0 = m.ReadU32(c.S2 + 32);
          c.A3 = m.ReadU32(c.V0 + 4);
          c.V0 = m.ReadU32(c.V0 + 0);
          c.A0 = m.ReadU32(c.S2 + 20);
          c.V1 = m.ReadU16(c.V0 + 6);
          c.V0 = m.ReadU32(c.A0 + 24);
          // The 16-bit index is multiplied by 4 to pick a word from the table at [A0+24]; for
          // example index 3 reads the word 12 bytes in.
          c.V1 = c.V1 << 2;
          c.V1 = c.V1 + c.V0;
          c.V0 = m.ReadU16(c.A1 + 2);
          c.S1 = m.ReadU32(c.V1 + 0);
          // Bit 15 of the halfword at A1+2 marks the flag-16 path, and the other path clears it,
          // so the bit always matches the flag.
          c.V0 = c.V0 | 32768;
          goto l1;
l0:	
          c.A3 = c.A0;
          // Without flag 16 the list is reached through two pointer hops from A0+44, and A3 is set
          // to A0 itself.
          c.V0 = m.ReadU32(c.A3 + 44);
          c.V1 = m.ReadU32(c.V0 + 4);
          c.V0 = m.ReadU16(c.A1 + 2);
          c.S1 = m.ReadU32(c.V1 + 4);
          c.V0 = c.V0 & 32767;
l1:	
          m.WriteU16(c.A1 + 2, (ushort)(c.V0));
          // The list has [S1+12] records starting at S1+16, each 44 bytes long; the halfword at
          // record offset 4 is added to the total.
          c.T0 = c.S1 + 16;
          c.A0 = m.ReadU32(c.S1 + 12);
          c.A2 = 0;
          c.V0 = c.A0;
          // With a count of zero the loop is skipped and the total stays 0.
          if (c.V0 == 0) { c.A0 = c.A0 - 1; goto l4; }
          c.A0 = c.A0 - 1;
l2:	
          Interrupts.Poll(c,m_);
          c.V1 = m.ReadU16(c.T0 + 4);
          c.T0 = c.T0 + 44;
          c.V0 = c.A0;
          c.A0 = c.A0 - 1;
          if (c.V0 == 0) { goto l3; }
          c.A2 = c.A2 + c.V1;
          goto l2;
l3:	
          c.A2 = c.A2 + c.V1;
l4:	
          c.V0 = c.A2 + 31;
          c.V1 = 4294967264;
          c.A2 = c.V0 & c.V1;
          // Flag 1 stores half the size plus 2 (96 gives 50), flag 2 stores the size plus 2, and
          // flag 4 stores a global halfword plus 2, all at A1+28. Flag 1 wins over 2, and 2 over
          // 4.
          c.V0 = c.S3 & 1;
          m.WriteU16(c.A1 + 34, (ushort)(c.A2));
          if (c.V0 == 0) { m.WriteU16(c.A1 + 32, (ushort)(c.A2)); goto l5; }
          m.WriteU16(c.A1 + 32, (ushort)(c.A2));
          c.V0 = (uint)((int)c.A2 >> 1);
          goto l6;
l5:	
          c.V0 = c.S3 & 2;
          if (c.V0 != 0) { c.V0 = c.A2 + 2; goto l7; }
          c.V0 = c.A2 + 2;
          c.V0 = c.S3 & 4;
          // When none of flags 1, 2 or 4 is set, A1+28 is left as it was.
          if (c.V0 == 0) { c.V0 = 2147614720; goto l8; }
          c.V0 = 2147614720;
          c.V0 = m.ReadU16(c.V0 - 9628);
l6:	
          c.V0 = c.V0 + 2;
l7:	
          m.WriteU16(c.A1 + 28, (ushort)(c.V0));
l8:	
          c.A0 = c.A1;
          c.A1 = m.ReadU32(c.A3 + 12);
          c.A2 = m.ReadU16(c.A3 + 10);
          c.A3 = c.A3 + 16;
          // RA is set to a return address before each call, so the callee sees the same link value
          // it would get from a real jump-and-link.
          c.RA = 2147549864;
          MediEvil_game.func_800A48D0(c,m_);
          c.S0 = c.V0;
          c.A0 = c.S0;
          c.V0 = 2148466688;
          // The second call gets the new record, a pointer read from a global word, and 0.
          c.A1 = m.ReadU32(c.V0 - 9292);
          c.A2 = 0;
          c.RA = 2147549888;
          MediEvil_game.func_8009F530(c,m_);
          // The sub-record at [S0+44] gets the source pointer at offset 56 on the flag-16 path and
          // the list pointer on the other path. The A3 argument is always stored at offset 32.
          c.V0 = c.S3 & 16;
          if (c.V0 == 0) { goto l9; }
          c.V0 = m.ReadU32(c.S0 + 44);
          m.WriteU32(c.V0 + 56, c.S2);
          goto l10;
l9:	
          c.V0 = m.ReadU32(c.S0 + 44);
          m.WriteU32(c.V0 + 56, c.S1);
l10:	
          c.V1 = m.ReadU32(c.S0 + 44);
          c.V0 = c.S0;
          m.WriteU32(c.V1 + 32, c.S4);
          c.RA = m.ReadU32(c.SP + 44);
          c.S4 = m.ReadU32(c.SP + 40);
          c.S3 = m.ReadU32(c.SP + 36);
          c.S2 = m.ReadU32(c.SP + 32);
          c.S1 = m.ReadU32(c.SP + 28);
          c.S0 = m.ReadU32(c.SP + 24);
          c.SP = c.SP + 48;
	}

	/// <summary>
	/// Enters partway through the flag-16 path of func_80010190. It does not save registers or grow
	/// the stack, but it still restores S0 to S4 and RA and frees 48 bytes, so the caller must
	/// already have the frame and registers set up.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800101D8_td(CpuContext c, IMemory m_)
	{
          PSMemory m = (PSMemory)m_;
          c.V1 = m.ReadU16(c.V0 + 6);
          c.V0 = m.ReadU32(c.A0 + 24);
          c.V1 = c.V1 << 2;
          c.V1 = c.V1 + c.V0;
          c.V0 = m.ReadU16(c.A1 + 2);
          c.S1 = m.ReadU32(c.V1 + 0);
          c.V0 = c.V0 | 32768;
          m.WriteU16(c.A1 + 2, (ushort)(c.V0));
          c.T0 = c.S1 + 16;
          c.A0 = m.ReadU32(c.S1 + 12);
          c.A2 = 0;
          c.V0 = c.A0;
          if (c.V0 == 0) { c.A0 = c.A0 - 1; goto l2; }
          c.A0 = c.A0 - 1;
l0:	
          Interrupts.Poll(c,m_);
          c.V1 = m.ReadU16(c.T0 + 4);
          c.T0 = c.T0 + 44;
          c.V0 = c.A0;
          c.A0 = c.A0 - 1;
          if (c.V0 == 0) { goto l1; }
          c.A2 = c.A2 + c.V1;
          goto l0;
l1:	
          c.A2 = c.A2 + c.V1;
l2:	
          c.V0 = c.A2 + 31;
          c.V1 = 4294967264;
          c.A2 = c.V0 & c.V1;
          c.V0 = c.S3 & 1;
          m.WriteU16(c.A1 + 34, (ushort)(c.A2));
          if (c.V0 == 0) { m.WriteU16(c.A1 + 32, (ushort)(c.A2)); goto l3; }
          m.WriteU16(c.A1 + 32, (ushort)(c.A2));
          c.V0 = (uint)((int)c.A2 >> 1);
          goto l4;
l3:	
          c.V0 = c.S3 & 2;
          if (c.V0 != 0) { c.V0 = c.A2 + 2; goto l5; }
          c.V0 = c.A2 + 2;
          c.V0 = c.S3 & 4;
          if (c.V0 == 0) { c.V0 = 2147614720; goto l6; }
          c.V0 = 2147614720;
          c.V0 = m.ReadU16(c.V0 - 9628);
l4:	
          c.V0 = c.V0 + 2;
l5:	
          m.WriteU16(c.A1 + 28, (ushort)(c.V0));
l6:	
          c.A0 = c.A1;
          c.A1 = m.ReadU32(c.A3 + 12);
          c.A2 = m.ReadU16(c.A3 + 10);
          c.A3 = c.A3 + 16;
          c.RA = 2147549864;
          MediEvil_game.func_800A48D0(c,m_);
          c.S0 = c.V0;
          c.A0 = c.S0;
          c.V0 = 2148466688;
          c.A1 = m.ReadU32(c.V0 - 9292);
          c.A2 = 0;
          c.RA = 2147549888;
          MediEvil_game.func_8009F530(c,m_);
          c.V0 = c.S3 & 16;
          if (c.V0 == 0) { goto l7; }
          c.V0 = m.ReadU32(c.S0 + 44);
          m.WriteU32(c.V0 + 56, c.S2);
          goto l8;
l7:	
          c.V0 = m.ReadU32(c.S0 + 44);
          m.WriteU32(c.V0 + 56, c.S1);
l8:	
          c.V1 = m.ReadU32(c.S0 + 44);
          c.V0 = c.S0;
          m.WriteU32(c.V1 + 32, c.S4);
          c.RA = m.ReadU32(c.SP + 44);
          c.S4 = m.ReadU32(c.SP + 40);
          c.S3 = m.ReadU32(c.SP + 36);
          c.S2 = m.ReadU32(c.SP + 32);
          c.S1 = m.ReadU32(c.SP + 28);
          c.S0 = m.ReadU32(c.SP + 24);
          c.SP = c.SP + 48;
	}

	/// <summary>
	/// Writes two blocks one after the other, starting at [A0+12]; the entry count comes from the
	/// object reached through [A0+8] and then offset 44.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80010310(CpuContext c, IMemory m_)
	{
          PSMemory m = (PSMemory)m_;
          // T1 counts passes: it starts at 1 and the loop runs while it was nonzero before being
          // decremented, so exactly two blocks are written.
          c.T1 = 1;
          c.T6 = 7;
          c.T5 = 36;
          c.T0 = uint.MaxValue;
          c.T4 = 32;
          c.T3 = 8;
          c.T2 = 58;
          c.V0 = m.ReadU32(c.A0 + 8);
          c.V1 = m.ReadU32(c.A0 + 12);
          c.A3 = m.ReadU32(c.V0 + 44);
l0:	
          Interrupts.Poll(c,m_);
          m.WriteU8(c.V1 + 3, (byte)(c.T6));
          m.WriteU8(c.V1 + 7, (byte)(c.T5));
          m.WriteU16(c.V1 + 8, (ushort)(c.T0));
          m.WriteU16(c.V1 + 10, (ushort)(c.T0));
          m.WriteU16(c.V1 + 16, (ushort)(c.T0));
          m.WriteU16(c.V1 + 18, (ushort)(c.T0));
          m.WriteU16(c.V1 + 24, (ushort)(c.T0));
          m.WriteU16(c.V1 + 26, (ushort)(c.T0));
          m.WriteU16(c.V1 + 22, (ushort)(c.T4));
          // Each block has a 72-byte header followed by count minus 2 entries of 36 bytes; for
          // example a count of 4 gives two entries.
          c.V0 = m.ReadU16(c.A3 + 24);
          c.A1 = c.V0 - 3;
          c.V0 = c.V0 - 2;
          if (c.V0 == 0) { c.A2 = c.V1 + 72; goto l2; }
          c.A2 = c.V1 + 72;
          c.A0 = c.V1 + 79;
l1:	
          Interrupts.Poll(c,m_);
          // A2 tracks where the block ends, and that becomes the start of the next block.
          c.A2 = c.A2 + 36;
          c.V0 = m.ReadU32(c.A3 + 48);
          c.V1 = c.A1;
          // Each entry gets the word at [A3+48] at offsets 4 and 12, zeros at 20 and 28, and fixed
          // bytes at offsets 3 and 7.
          m.WriteU32(c.A0 - 3, (uint)(c.V0));
          c.V0 = m.ReadU32(c.A3 + 48);
          c.A1 = c.A1 - 1;
          m.WriteU32(c.A0 + 13, (uint)(0));
          m.WriteU32(c.A0 + 21, (uint)(0));
          m.WriteU8(c.A0 - 4, (byte)(c.T3));
          m.WriteU8(c.A0 - 0, (byte)(c.T2));
          m.WriteU32(c.A0 + 5, (uint)(c.V0));
          if (c.V1 == 0) { c.A0 = c.A0 + 36; goto l2; }
          c.A0 = c.A0 + 36;
          goto l1;
l2:	
          c.V1 = c.A2;
          c.V0 = c.T1;
          if (c.V0 == 0) { goto l3; }
          c.T1 = c.T1 - 1;
          goto l0;
l3:	
          c.T1 = c.T1 - 1;
	}

	/// <summary>
	/// Clears A0 bytes, in whole 4-byte words, at the address stored in a global word.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800103C4(CpuContext c, IMemory m_)
	{
          PSMemory m = (PSMemory)m_;
          c.V0 = 2147614720;
          c.V1 = m.ReadU32(c.V0 - 9620);
          // An arithmetic shift gives the word count, so leftover bytes are not cleared: A0 of 10
          // clears 2 words, or 8 bytes.
          c.A0 = (uint)((int)c.A0 >> 2);
          goto l1;
l0:	
          Interrupts.Poll(c,m_);
          m.WriteU32(c.V1 + 0, 0);
          c.V1 = c.V1 + 4;
l1:	
          c.V0 = c.A0;
          // The count is tested before each write, so a count of zero writes nothing.
          if (c.V0 == 0) { goto l2; }
          c.A0 = c.A0 - 1;
          goto l0;
l2:	
          c.A0 = c.A0 - 1;
	}

}
}
