/*
 * Walks a stream of grouped records and builds one fixed-layout output entry at S1 for each
 * record, using values loaded into Gte from a shared source array. Each group starts with a 4-byte
 * header that holds a 16-bit type and a 16-bit record count. The type selects a handler through a
 * table of 32-bit words at 0x800C5D14. Each of the eight handlers has its own record size, output
 * size and field layout, and four of them add a fourth point through Rtps and Avsz4. An entry is
 * kept only when the word at SP+24 is at least 3 and below the 16-bit limit at 0x1F800000+142; it
 * is then spliced into the slot table whose base is stored at 0x1F800000+156. The outer loop runs
 * until the running count in S4 reaches zero, then stores S1 at 0x1F800000+16 and restores saved
 * registers from the stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	/// <summary>
	/// Inputs arrive in registers: S2 points at the group stream, S4 holds the total count to
	/// consume, A1 points at the first source entry (88 bytes each), and S1 points at the next free
	/// output entry. S0 picks the alternate value of the byte at output +7, T7 is the address that
	/// receives each read of Gte register 7, and T2/T3 are the masks used for splicing. A1, S1 and
	/// S2 carry over from group to group, so groups of different types share one source array and
	/// one output area.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80058FD8(CpuContext c, IMemory m)
	{
		// The cast gives the typed 8-, 16- and 32-bit reads and writes used throughout; m itself
		// is still what gets passed to Interrupts.Poll and Dispatcher.Call.
		var p = (PSMemory)m;
		// One outer pass per group header; Interrupts.Poll is called at the top of each group and
		// again at the top of each record.
		do
		{
			Interrupts.Poll(c, m);
			// The header's count is at S2+2 and its type at S2; after the 4-byte step S2 points at
			// the group's first record.
			c.T0 = p.ReadU16(c.S2 + 2);
			c.V1 = p.ReadU16(c.S2);
			c.S2 = c.S2 + 4;
			// Only types 0-7 index the handler table. For a larger type the count is still taken
			// off S4, but S2 has moved only past the header, so the bytes that follow are read as
			// the next header.
			c.V0 = c.V1 < 8 ? 1u : 0u;
			if (c.V0 == 0)
			{
				c.S4 = c.S4 - c.T0;
				continue;
			}

			// S4 is lowered by the group's count before any record is handled, so the loop's exit
			// test already includes this group.
			c.S4 = c.S4 - c.T0;
			// Handler word address = 0x800C0000 + 0x5D14 + type*4; for type 3 that is 0x800C5D20.
			// The 32-bit value read there is matched against the case values below.
			c.V0 = (uint)(0x800C0000u);
			c.V0 = c.V0 + 0x5D14;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = p.ReadU32(c.V1);
			switch (c.V0)
			{
				// Handler with 12-byte records and 20-byte output entries, using three source
				// points.
				case 0x80059010:
					c.V0 = c.T0;
					// T0 holds the record count. A count of zero skips the group and leaves T0 at
					// 0xFFFFFFFF. Otherwise the decrement before the loop and the
					// test-then-decrement at its end run the body exactly count times: count 2
					// gives T0=1, body, T0=0, body, break.
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					// A2 tracks output +16 and A3 tracks source +16, so fixed offsets from them
					// address fields of the current output and source entries.
					c.A2 = c.S1 + 16;
					c.A3 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						// Source words +40, +44 and +48 are copied to +20..+28 of the block whose
						// address is stored at 0x1F800000+52. They are then read back into T4-T6
						// and loaded into Gte control registers 5-7, so that block keeps the
						// values of the last record handled.
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.A3 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.A3 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.A3 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x80059058u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x80059060u));
						Gte.WriteControl(7, c.T6, (uint)(0x80059064u));
						// Gte data registers 0-5 receive source +0, +4, +8, +12, +16 and +20,
						// which Rtpt then consumes together.
						c.V0 = c.A1 + 8;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V0);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V0 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.A3);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.A3 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// S2 still points at the start of this record, so the word at record +8
						// goes to output +4, and output +3 gets the constant 4.
						c.V1 = p.ReadU32(c.S2 + 8);
						c.V0 = (uint)(4u);
						p.WriteU8(c.A2 - 13, (byte)c.V0);
						c.V0 = (uint)(32u);
						p.WriteU32(c.A2 - 12, c.V1);
						// Output +7 holds 32, or 34 when S0 is nonzero; every handler here follows
						// this pattern of a base value or base plus 2.
						p.WriteU8(c.A2 - 9, (byte)c.V0);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(34u);
							p.WriteU8(c.A2 - 9, (byte)c.V0);
						}

						// Both source pointers step to the next 88-byte entry here, because
						// nothing later in this record reads the source.
						c.A3 = c.A3 + 88;
						c.A1 = c.A1 + 88;
						// After Avsz3, Gte register 7 goes to the word at T7. T7 is never changed
						// in this method, so each record overwrites the same word and only the
						// last value remains.
						Gte.Avsz3();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						// Gte registers 12, 13 and 14 go to output +8, +12 and +16 (A2 is S1+16).
						c.V0 = c.S1 + 8;
						c.V1 = c.S1 + 12;
						uint gx = Gte.Read(12);
						p.WriteU32(c.V0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.A2, gz);
						// The word at SP+24 is reloaded for every record and used as the slot
						// index; this method never writes it, so all records here use the same
						// slot.
						c.A0 = p.ReadU32(c.SP + 24);
						// Both comparisons are signed. An index below 3 (negatives included), or
						// at or above the 16-bit limit at 0x1F800000+142, leaves the entry
						// unlinked. Example: index 5 with limit 100 links into the slot at table
						// base + 20.
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								// A2 and S1 advance only on the linked path and only by this
								// handler's 20-byte entry size. An unlinked entry leaves both
								// unchanged, so the next record overwrites the same output area.
								c.A2 = c.A2 + 20;
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								// Splice step: the entry's first word keeps its bits under T3 and
								// takes the slot's bits under T2. The slot then keeps its own T3
								// bits and takes S1's bits under T2. The entry now points at what
								// the slot held, and the slot points at the entry, so the newest
								// entry comes first.
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								// S1 is masked before it advances, so the slot receives this
								// entry's address and not the next one's.
								c.V1 = c.S1 & c.T2;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.S1 = c.S1 + 20;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
							}
						}

						// Steps S2 over the 12-byte record.
						c.S2 = c.S2 + 12;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					// Leaves T0 at 0xFFFFFFFF after the last pass; T0 is reloaded from the next
					// header before it is used again.
					c.T0 = c.T0 - 1;
					continue;
				// Handler with 24-byte records and 32-byte output entries; T1 tracks record +16
				// and A2 tracks output +28.
				case 0x80059168:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.T1 = c.S2 + 16;
					c.A2 = c.S1 + 28;
					c.A3 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.A3 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.A3 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.A3 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x800591B4u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x800591BCu));
						Gte.WriteControl(7, c.T6, (uint)(0x800591C0u));
						c.V0 = c.A1 + 8;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V0);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V0 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.A3);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.A3 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +20 goes to output +4; output +3 gets 7, and output +7 gets 36 or
						// 38.
						c.V1 = p.ReadU32(c.T1 + 4);
						c.V0 = (uint)(7u);
						p.WriteU8(c.A2 - 25, (byte)c.V0);
						c.V0 = (uint)(36u);
						p.WriteU32(c.A2 - 24, c.V1);
						p.WriteU8(c.A2 - 21, (byte)c.V0);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(38u);
							p.WriteU8(c.A2 - 21, (byte)c.V0);
						}

						c.A3 = c.A3 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz3();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						// Gte registers 12-14 go to output +8, +16 and +24, leaving the words
						// between them for record fields that are copied only on the linked path.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 16;
						c.V0 = c.S1 + 24;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.V1 = c.S1 & c.T2;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
								// Only a linked entry gets record +8 at output +12, record +12 at
								// output +20, and the 16-bit value at record +16 at output +28. An
								// unlinked entry skips these copies as well as the S1 advance.
								c.V0 = p.ReadU32(c.T1 - 8);
								p.WriteU32(c.A2 - 16, c.V0);
								c.V0 = p.ReadU32(c.T1 - 4);
								p.WriteU32(c.A2 - 8, c.V0);
								c.V0 = p.ReadU16(c.T1);
								c.S1 = c.S1 + 32;
								p.WriteU16(c.A2, (ushort)c.V0);
								c.A2 = c.A2 + 32;
							}
						}

						// T1 and S2 advance together by the record size, so T1 keeps pointing at
						// record +16.
						c.T1 = c.T1 + 24;
						c.S2 = c.S2 + 24;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Handler with 16-byte records and 28-byte output entries; T1 tracks record +12
				// and A2 tracks output +24.
				case 0x800592EC:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.T1 = c.S2 + 12;
					c.A2 = c.S1 + 24;
					c.A3 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.A3 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.A3 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.A3 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x80059338u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x80059340u));
						Gte.WriteControl(7, c.T6, (uint)(0x80059344u));
						c.V0 = c.A1 + 8;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V0);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V0 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.A3);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.A3 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// The word at record +12 is read again for each of its three stores, at
						// output +4, +12 and +20; output +3 gets 6, and output +7 gets 48 or 50.
						c.V0 = p.ReadU32(c.T1);
						p.WriteU32(c.A2 - 20, c.V0);
						c.V0 = p.ReadU32(c.T1);
						p.WriteU32(c.A2 - 12, c.V0);
						c.V1 = p.ReadU32(c.T1);
						c.V0 = (uint)(6u);
						p.WriteU8(c.A2 - 21, (byte)c.V0);
						c.V0 = (uint)(48u);
						p.WriteU8(c.A2 - 17, (byte)c.V0);
						p.WriteU32(c.A2 - 4, c.V1);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(50u);
							p.WriteU8(c.A2 - 17, (byte)c.V0);
						}

						c.A3 = c.A3 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz3();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						// Gte registers 12-14 go to output +8, +16 and +24.
						c.V0 = c.S1 + 8;
						c.V1 = c.S1 + 16;
						uint gx = Gte.Read(12);
						p.WriteU32(c.V0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.A2, gz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.A2 = c.A2 + 28;
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								c.V1 = c.S1 & c.T2;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.S1 = c.S1 + 28;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
							}
						}

						// Keeps T1 at record +12 of the following record.
						c.T1 = c.T1 + 16;
						c.S2 = c.S2 + 16;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Handler with 28-byte records and 40-byte output entries; here T1 holds source
				// +16, A3 tracks record +20 and A2 tracks output +36.
				case 0x80059464:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.A3 = c.S2 + 20;
					c.A2 = c.S1 + 36;
					c.T1 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.T1 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.T1 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.T1 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x800594B0u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x800594B8u));
						Gte.WriteControl(7, c.T6, (uint)(0x800594BCu));
						c.V0 = c.A1 + 8;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V0);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V0 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.T1);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.T1 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +24 is copied to output +4, +16 and +28; output +3 gets 9, and
						// output +7 gets 52 or 54.
						c.V0 = p.ReadU32(c.A3 + 4);
						p.WriteU32(c.A2 - 32, c.V0);
						c.V0 = p.ReadU32(c.A3 + 4);
						p.WriteU32(c.A2 - 20, c.V0);
						c.V1 = p.ReadU32(c.A3 + 4);
						c.V0 = (uint)(9u);
						p.WriteU8(c.A2 - 33, (byte)c.V0);
						c.V0 = (uint)(52u);
						p.WriteU8(c.A2 - 29, (byte)c.V0);
						p.WriteU32(c.A2 - 8, c.V1);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(54u);
							p.WriteU8(c.A2 - 29, (byte)c.V0);
						}

						c.T1 = c.T1 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz3();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						// Gte registers 12-14 go to output +8, +20 and +32.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 20;
						c.V0 = c.S1 + 32;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.V1 = c.S1 & c.T2;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
								// On the linked path, record +12 and +16 go to output +12 and +24,
								// and the 16-bit value at record +20 goes to output +36.
								c.V0 = p.ReadU32(c.A3 - 8);
								p.WriteU32(c.A2 - 24, c.V0);
								c.V0 = p.ReadU32(c.A3 - 4);
								p.WriteU32(c.A2 - 12, c.V0);
								c.V0 = p.ReadU16(c.A3);
								c.S1 = c.S1 + 40;
								p.WriteU16(c.A2, (ushort)c.V0);
								c.A2 = c.A2 + 40;
							}
						}

						c.A3 = c.A3 + 28;
						c.S2 = c.S2 + 28;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Handler with 16-byte records and 24-byte output entries that uses four source
				// points: three through Rtpt, then a fourth through Rtps.
				case 0x80059600:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.A2 = c.S1 + 20;
					c.A3 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.A3 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.A3 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.A3 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x80059648u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x80059650u));
						Gte.WriteControl(7, c.T6, (uint)(0x80059654u));
						// The Rtpt points come from source +0, +8 and +24. The point at +16 is
						// loaded later for Rtps, whereas the three-point handlers use +16 as their
						// third point.
						c.V1 = c.A1 + 8;
						c.V0 = c.A1 + 24;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V1);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V1 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.V0);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.V0 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +12 goes to output +4; output +3 gets 5, and output +7 gets 40 or
						// 42.
						c.V1 = p.ReadU32(c.S2 + 12);
						c.V0 = (uint)(5u);
						p.WriteU8(c.A2 - 17, (byte)c.V0);
						c.V0 = (uint)(40u);
						p.WriteU32(c.A2 - 16, c.V1);
						p.WriteU8(c.A2 - 13, (byte)c.V0);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(42u);
							p.WriteU8(c.A2 - 13, (byte)c.V0);
						}

						// Registers 12-14 are saved to output +8, +12 and +16 before Rtps runs.
						// Register 14 is then read a second time, after Rtps and Avsz4, for the
						// fourth output word, so these saves must stay ahead of Rtps.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 12;
						c.V0 = c.S1 + 16;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						// The fourth point comes from source +16 and +20.
						uint v6 = p.ReadU32(c.A3);
						Gte.Write(0, v6);
						uint v7 = p.ReadU32(c.A3 + 4);
						Gte.Write(1, v7);
						Gte.Rtps(12, false);
						c.A3 = c.A3 + 88;
						c.A1 = c.A1 + 88;
						// After Avsz4, register 7 goes to the word at T7 and register 14 goes to
						// output +20 (A2).
						Gte.Avsz4();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						uint otz = Gte.Read(14);
						p.WriteU32(c.A2, otz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.A2 = c.A2 + 24;
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								c.V1 = c.S1 & c.T2;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.S1 = c.S1 + 24;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
							}
						}

						// Steps S2 over the 16-byte record.
						c.S2 = c.S2 + 16;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Four-point handler with 28-byte records and 40-byte output entries; A3 tracks
				// record +22, A2 tracks output +36, and T1 holds source +16.
				case 0x80059778:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.A3 = c.S2 + 22;
					c.A2 = c.S1 + 36;
					c.T1 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.T1 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.T1 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.T1 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x800597C4u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x800597CCu));
						Gte.WriteControl(7, c.T6, (uint)(0x800597D0u));
						c.V1 = c.A1 + 8;
						c.V0 = c.A1 + 24;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V1);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V1 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.V0);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.V0 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +24 (A3+2) goes to output +4; output +3 gets 9, and output +7
						// gets 44 or 46.
						c.V1 = p.ReadU32(c.A3 + 2);
						c.V0 = (uint)(9u);
						p.WriteU8(c.A2 - 33, (byte)c.V0);
						c.V0 = (uint)(44u);
						p.WriteU32(c.A2 - 32, c.V1);
						p.WriteU8(c.A2 - 29, (byte)c.V0);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(46u);
							p.WriteU8(c.A2 - 29, (byte)c.V0);
						}

						// Registers 12-14 go to output +8, +16 and +24 before Rtps; register 14
						// read after Avsz4 goes to output +32.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 16;
						c.V0 = c.S1 + 24;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						uint v6 = p.ReadU32(c.T1);
						Gte.Write(0, v6);
						uint v7 = p.ReadU32(c.T1 + 4);
						Gte.Write(1, v7);
						Gte.Rtps(12, false);
						c.T1 = c.T1 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz4();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						c.V0 = c.S1 + 32;
						uint otz = Gte.Read(14);
						p.WriteU32(c.V0, otz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.V1 = c.S1 & c.T2;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
								// On the linked path, record +12 and +16 go to output +12 and +20,
								// and the 16-bit values at record +20 and +22 go to output +28 and
								// +36.
								c.V0 = p.ReadU32(c.A3 - 10);
								p.WriteU32(c.A2 - 24, c.V0);
								c.V0 = p.ReadU32(c.A3 - 6);
								p.WriteU32(c.A2 - 16, c.V0);
								c.V0 = p.ReadU16(c.A3 - 2);
								p.WriteU16(c.A2 - 8, (ushort)c.V0);
								c.V0 = p.ReadU16(c.A3);
								c.S1 = c.S1 + 40;
								p.WriteU16(c.A2, (ushort)c.V0);
								c.A2 = c.A2 + 40;
							}
						}

						c.A3 = c.A3 + 28;
						c.S2 = c.S2 + 28;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Four-point handler with 20-byte records and 36-byte output entries; T1 tracks
				// record +16 and A2 tracks output +32.
				case 0x80059928:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.T1 = c.S2 + 16;
					c.A2 = c.S1 + 32;
					c.A3 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.A3 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.A3 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.A3 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x80059974u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x8005997Cu));
						Gte.WriteControl(7, c.T6, (uint)(0x80059980u));
						c.V1 = c.A1 + 8;
						c.V0 = c.A1 + 24;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V1);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V1 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.V0);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.V0 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +16 is stored four times, at output +4, +12, +20 and +28; output
						// +3 gets 8, and output +7 gets 56 or 58.
						c.V0 = p.ReadU32(c.T1);
						p.WriteU32(c.A2 - 28, c.V0);
						c.V0 = p.ReadU32(c.T1);
						p.WriteU32(c.A2 - 20, c.V0);
						c.V0 = p.ReadU32(c.T1);
						p.WriteU32(c.A2 - 12, c.V0);
						c.V1 = p.ReadU32(c.T1);
						c.V0 = (uint)(8u);
						p.WriteU8(c.A2 - 29, (byte)c.V0);
						c.V0 = (uint)(56u);
						p.WriteU8(c.A2 - 25, (byte)c.V0);
						p.WriteU32(c.A2 - 4, c.V1);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(58u);
							p.WriteU8(c.A2 - 25, (byte)c.V0);
						}

						// Registers 12-14 go to output +8, +16 and +24; register 14 read after
						// Rtps and Avsz4 goes to output +32.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 16;
						c.V0 = c.S1 + 24;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						uint v6 = p.ReadU32(c.A3);
						Gte.Write(0, v6);
						uint v7 = p.ReadU32(c.A3 + 4);
						Gte.Write(1, v7);
						Gte.Rtps(12, false);
						c.A3 = c.A3 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz4();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						uint otz = Gte.Read(14);
						p.WriteU32(c.A2, otz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.A2 = c.A2 + 36;
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								c.V1 = c.S1 & c.T2;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.S1 = c.S1 + 36;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
							}
						}

						c.T1 = c.T1 + 20;
						c.S2 = c.S2 + 20;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// Four-point handler with 36-byte records and 52-byte output entries; A3 tracks
				// record +26, A2 tracks output +48, and T1 holds source +16.
				case 0x80059ACC:
					c.V0 = c.T0;
					if (c.V0 == 0)
					{
						c.T0 = c.T0 - 1;
						continue;
					}

					c.T0 = c.T0 - 1;
					c.A3 = c.S2 + 26;
					c.A2 = c.S1 + 48;
					c.T1 = c.A1 + 16;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V1 = (uint)(0x1F800000u);
						c.V1 = p.ReadU32(c.V1 + 52);
						c.V0 = p.ReadU32(c.T1 + 24);
						p.WriteU32(c.V1 + 20, c.V0);
						c.V0 = p.ReadU32(c.T1 + 28);
						p.WriteU32(c.V1 + 24, c.V0);
						c.V0 = p.ReadU32(c.T1 + 32);
						c.T8 = c.V1;
						p.WriteU32(c.V1 + 28, c.V0);
						c.T4 = p.ReadU32(c.T8 + 20);
						c.T5 = p.ReadU32(c.T8 + 24);
						Gte.WriteControl(5, c.T4, (uint)(0x80059B18u));
						c.T6 = p.ReadU32(c.T8 + 28);
						Gte.WriteControl(6, c.T5, (uint)(0x80059B20u));
						Gte.WriteControl(7, c.T6, (uint)(0x80059B24u));
						c.V1 = c.A1 + 8;
						c.V0 = c.A1 + 24;
						uint v0 = p.ReadU32(c.A1);
						Gte.Write(0, v0);
						uint v1 = p.ReadU32(c.A1 + 4);
						Gte.Write(1, v1);
						uint v2 = p.ReadU32(c.V1);
						Gte.Write(2, v2);
						uint v3 = p.ReadU32(c.V1 + 4);
						Gte.Write(3, v3);
						uint v4 = p.ReadU32(c.V0);
						Gte.Write(4, v4);
						uint v5 = p.ReadU32(c.V0 + 4);
						Gte.Write(5, v5);
						Gte.Rtpt(12, false);
						// Record +32 (A3+6) is stored four times, at output +4, +16, +28 and +40;
						// output +3 gets 12, and output +7 gets 60 or 62.
						c.V0 = p.ReadU32(c.A3 + 6);
						p.WriteU32(c.A2 - 44, c.V0);
						c.V0 = p.ReadU32(c.A3 + 6);
						p.WriteU32(c.A2 - 32, c.V0);
						c.V0 = p.ReadU32(c.A3 + 6);
						p.WriteU32(c.A2 - 20, c.V0);
						c.V1 = p.ReadU32(c.A3 + 6);
						c.V0 = (uint)(12u);
						p.WriteU8(c.A2 - 45, (byte)c.V0);
						c.V0 = (uint)(60u);
						p.WriteU8(c.A2 - 41, (byte)c.V0);
						p.WriteU32(c.A2 - 8, c.V1);
						if (c.S0 != 0)
						{
							c.V0 = (uint)(62u);
							p.WriteU8(c.A2 - 41, (byte)c.V0);
						}

						// Registers 12-14 go to output +8, +20 and +32; register 14 read after
						// Rtps goes to output +44.
						c.A0 = c.S1 + 8;
						c.V1 = c.S1 + 20;
						c.V0 = c.S1 + 32;
						uint gx = Gte.Read(12);
						p.WriteU32(c.A0, gx);
						uint gy = Gte.Read(13);
						p.WriteU32(c.V1, gy);
						uint gz = Gte.Read(14);
						p.WriteU32(c.V0, gz);
						uint v6 = p.ReadU32(c.T1);
						Gte.Write(0, v6);
						uint v7 = p.ReadU32(c.T1 + 4);
						Gte.Write(1, v7);
						Gte.Rtps(12, false);
						c.T1 = c.T1 + 88;
						c.A1 = c.A1 + 88;
						Gte.Avsz4();
						uint fz = Gte.Read(7);
						p.WriteU32(c.T7, fz);
						c.V0 = c.S1 + 44;
						uint otz = Gte.Read(14);
						p.WriteU32(c.V0, otz);
						c.A0 = p.ReadU32(c.SP + 24);
						c.V0 = (uint)((int)c.A0 < 3 ? 1u : 0u);
						if (c.V0 == 0)
						{
							c.V0 = (uint)(0x1F800000u);
							c.V0 = p.ReadU16(c.V0 + 142);
							c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1u : 0u);
							c.A0 = c.A0 << 2;
							if (c.V0 != 0)
							{
								c.V0 = (uint)(0x1F800000u);
								c.V0 = p.ReadU32(c.V0 + 156);
								c.A0 = c.A0 + c.V0;
								c.V0 = p.ReadU32(c.S1);
								c.V1 = p.ReadU32(c.A0);
								c.V0 = c.V0 & c.T3;
								c.V1 = c.V1 & c.T2;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.S1, c.V0);
								c.V0 = p.ReadU32(c.A0);
								c.V1 = c.S1 & c.T2;
								c.V0 = c.V0 & c.T3;
								c.V0 = c.V0 | c.V1;
								p.WriteU32(c.A0, c.V0);
								// On the linked path, record +16 and +20 go to output +12 and +24,
								// and the 16-bit values at record +24 and +26 go to output +36 and
								// +48.
								c.V0 = p.ReadU32(c.A3 - 10);
								p.WriteU32(c.A2 - 36, c.V0);
								c.V0 = p.ReadU32(c.A3 - 6);
								p.WriteU32(c.A2 - 24, c.V0);
								c.V0 = p.ReadU16(c.A3 - 2);
								p.WriteU16(c.A2 - 12, (ushort)c.V0);
								c.V0 = p.ReadU16(c.A3);
								c.S1 = c.S1 + 52;
								p.WriteU16(c.A2, (ushort)c.V0);
								c.A2 = c.A2 + 52;
							}
						}

						c.A3 = c.A3 + 36;
						c.S2 = c.S2 + 36;
						c.V0 = c.T0;
						if (c.V0 == 0)
						{
							break;
						}

						c.T0 = c.T0 - 1;
					}

					c.T0 = c.T0 - 1;
					continue;
				// A table word matching none of the eight handlers is passed to Dispatcher.Call
				// with the registers as they stand. This method returns right after that call, so
				// the store of S1 and the register restore below do not run on this path.
				default:
					Dispatcher.Call(c, m, c.V0);
					return;
			}
		}
		while (c.S4 != 0);

		// After the last group, the output position S1 has moved past every linked entry. It is
		// stored at 0x1F800000+16 so that the position outlives the register restore.
		c.At = 0x1F800000u;
		p.WriteU32(c.At + 16, c.S1);
		// RA and S0-S5 are reloaded from SP+32..SP+56, and the 64-byte frame is released. After
		// this, the positions reached here remain only in the word at 0x1F800000+16 and in the
		// slot table.
		c.RA = p.ReadU32(c.SP + 56);
		c.S5 = p.ReadU32(c.SP + 52);
		c.S4 = p.ReadU32(c.SP + 48);
		c.S3 = p.ReadU32(c.SP + 44);
		c.S2 = p.ReadU32(c.SP + 40);
		c.S1 = p.ReadU32(c.SP + 36);
		c.S0 = p.ReadU32(c.SP + 32);
		c.SP = c.SP + 64;
		return;
	}
}
