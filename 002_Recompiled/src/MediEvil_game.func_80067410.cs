/*
 * Runs one update pass over a circular linked list of nodes and a 24-entry table of node pointers
 * at 0x80100000+1476, keeping its state in CpuContext registers and in memory reached through
 * PSMemory. It first steps a countdown at GP+1644, then, depending on a state word equal to 3 and
 * several flag words, marks list nodes with flag bit 0x40000 once per change of the latch at
 * GP+520. It then frees table slots according to per-slot status bytes filled in by func_800AE9D8.
 * Next it walks the list: nodes without a slot get a free or lowest-ranked one, counters and
 * accumulators advance, and two 16-bit outputs are derived and pushed to the slot through
 * func_800ADFB4 and func_800AE684. Callee-saved registers are stored in a 136-byte frame on entry
 * and reloaded on exit.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80067410(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory)m;
		// GP+1644 is a countdown: when nonzero it is decremented, and only the step that reaches
		// zero calls func_800AE1F4 with the byte at offset 45 of the object whose address is at
		// GP+512 in both A0 and A1. E.g. 2 → 1 does nothing more, while 1 → 0 makes the call.
		c.V0 = a.ReadU32((c.GP + 1644));
		// Frame layout: saved registers at SP+96..132, the changed flag at SP+88, the status bytes
		// at SP+64..87, vector scratch at SP+32..56 and outgoing stack arguments at SP+16..28.
		c.SP = c.SP - 136;
		a.WriteU32((c.SP + 132), c.RA);
		a.WriteU32((c.SP + 128), c.FP);
		a.WriteU32((c.SP + 124), c.S7);
		a.WriteU32((c.SP + 120), c.S6);
		a.WriteU32((c.SP + 116), c.S5);
		a.WriteU32((c.SP + 112), c.S4);
		a.WriteU32((c.SP + 108), c.S3);
		a.WriteU32((c.SP + 104), c.S2);
		a.WriteU32((c.SP + 100), c.S1);
		if (c.V0 == 0) {
			a.WriteU32((c.SP + 96), c.S0);
		} else {
			a.WriteU32((c.SP + 96), c.S0);
			c.V0 = c.V0 - 1;
			a.WriteU32((c.GP + 1644), c.V0);
			if (c.V0 != 0) {
				c.V0 = 2148466688;
				goto block_4;
			}
			c.V0 = 2148466688;
			c.V0 = a.ReadU32((c.GP + 512));
			c.A0 = a.ReadU8((c.V0 + 45));
			c.A1 = c.A0;
			c.RA = 2147906664;
			func_800AE1F4(c, m);
		}
		c.V0 = 2148466688;
		block_4:
		c.V1 = a.ReadU32((c.V0 - 4508));
		c.V0 = 3;
		if (c.V1 != c.V0) {
			c.V0 = 2148466688;
		} else {
			c.V0 = 2148466688;
			// When bit 1 or 2 of the word at 0x80100000-4572 is set and the latch at GP+520 is
			// clear, each list node whose flags (offset 44) carry 0x1000 gets 0x40000 added. The
			// latch is then set, so the marking does not repeat until something clears GP+520.
			c.V0 = a.ReadU32((c.V0 - 4572));
			c.V0 = c.V0 & 6;
			if (c.V0 == 0) {
				c.V0 = 2148466688;
			} else {
				c.V0 = 2148466688;
				c.V0 = a.ReadU32((c.GP + 520));
				if (c.V0 != 0) {
					c.V0 = 2148466688;
				} else {
					c.V0 = 2148466688;
					c.V0 = 2148466688;
					// The list is circular with a sentinel head at 0x80100000-3080: a node's first
					// word is its next pointer, and the walk ends when it comes back to the head.
					// An empty list has the head pointing to itself, so the loop body is skipped.
					c.S1 = a.ReadU32((c.V0 - 3080));
					c.V0 = c.V0 - 3080;
					if (c.S1 == c.V0) {
						c.A0 = c.V0;
					} else {
						c.A0 = c.V0;
						c.A1 = 262144;
						do {
							ZalriVel.Runtime.Interrupts.Poll(c, m);
							c.V1 = a.ReadU32((c.S1 + 44));
							c.V0 = c.V1 & 4096;
							if (c.V0 == 0) {
								c.V0 = c.V1 | c.A1;
							} else {
								c.V0 = c.V1 | c.A1;
								a.WriteU32((c.S1 + 44), c.V0);
							}
							c.S1 = a.ReadU32(c.S1);
						} while (c.S1 != c.A0);
					}
					c.V0 = 1;
					a.WriteU32((c.GP + 520), c.V0);
					c.V0 = 2148466688;
				}
			}
			c.A0 = c.V0 - 4508;
			// A0+12 is the word at 0x80100000-4496. The value 1 selects this branch, and any other
			// value leads to the test of offset 160 further down.
			c.V1 = a.ReadU32((c.A0 + 12));
			c.V0 = 1;
			if (c.V1 != c.V0) {
				c.V1 = 2;
			} else {
				c.V1 = 2;
				// func_8006CF74(2, 0) is called only when GP+1740 masked with 131 is exactly 2
				// (bit 1 set, bits 0 and 7 clear). It is preceded by func_8006D960 when GP+1804 is
				// 11 or more.
				c.V0 = a.ReadU32((c.GP + 1740));
				c.V0 = c.V0 & 131;
				if (c.V0 == c.V1) {
					c.V0 = a.ReadU32((c.GP + 1804));
					c.V0 = (uint)(c.V0 < 11 ? 1 : 0);
					if (c.V0 != 0) {
						c.A0 = 2;
					} else {
						c.A0 = 2;
						c.RA = 2147906864;
						func_8006D960(c, m);
						c.A0 = 2;
					}
					c.A1 = 0;
					c.RA = 2147906876;
					func_8006CF74(c, m);
				}
				c.V0 = a.ReadU32((c.GP + 520));
				if (c.V0 != 0) {
					c.V0 = 2148466688;
					goto block_50;
				}
				c.V0 = 2148466688;
				c.V0 = 2148466688;
				// Same marking walk as above, but keyed on bit 0x800 and with no check of the
				// 0x80100000-4572 word. The latch is then set, and the code jumps past the
				// clearing of GP+520.
				c.S1 = a.ReadU32((c.V0 - 3080));
				c.V0 = c.V0 - 3080;
				if (c.S1 == c.V0) {
					c.A0 = c.V0;
				} else {
					c.A0 = c.V0;
					c.A1 = 262144;
					do {
						ZalriVel.Runtime.Interrupts.Poll(c, m);
						c.V1 = a.ReadU32((c.S1 + 44));
						c.V0 = c.V1 & 2048;
						if (c.V0 != 0) {
							c.V0 = c.V1 | c.A1;
						} else {
							c.V0 = c.V1 | c.A1;
							a.WriteU32((c.S1 + 44), c.V0);
						}
						c.S1 = a.ReadU32(c.S1);
					} while (c.S1 != c.A0);
				}
				c.V0 = 1;
				a.WriteU32((c.GP + 520), c.V0);
				c.V0 = 2148466688;
				goto block_50;
			}
			// Reached when the 0x80100000-4496 word is not 1. If the word at offset 160 from the
			// same base is zero, bit 0 of GP+1740 triggers func_8006CF74(3, 0), and only then does
			// bit 4 trigger func_8006CF74(9, 0). Clearing the latch here lets either marking walk
			// run again later.
			c.V0 = a.ReadU32((c.A0 + 160));
			if (c.V0 == 0) {
				c.V0 = a.ReadU32((c.GP + 1740));
				c.V0 = c.V0 & 1;
				if (c.V0 == 0) {
					c.A0 = 3;
				} else {
					c.A0 = 3;
					c.A1 = 0;
					c.RA = 2147907016;
					func_8006CF74(c, m);
					c.V0 = a.ReadU32((c.GP + 1740));
					c.V0 = c.V0 & 16;
					if (c.V0 == 0) {
						c.A0 = 9;
					} else {
						c.A0 = 9;
						c.A1 = 0;
						c.RA = 2147907044;
						func_8006CF74(c, m);
					}
				}
			}
			a.WriteU32((c.GP + 520), 0);
			c.V0 = 2148466688;
			block_50:
			c.V1 = a.ReadU32((c.V0 - 4348));
			c.V0 = 1;
			if (c.V1 == c.V0) {
				c.V0 = a.ReadU32((c.GP + 1740));
				c.V0 = c.V0 & 129;
				if (c.V0 != 0) {
					c.A0 = 2;
				} else {
					c.A0 = 2;
					c.A1 = 0;
					c.RA = 2147907096;
					func_8006CF74(c, m);
				}
			}
		}
		// func_800AE9D8 is handed SP+64, and the loop below reads one signed status byte per slot
		// from SP+64+index.
		c.A0 = c.SP + 64;
		c.RA = 2147907104;
		func_800AE9D8(c, m);
		c.A3 = 23;
		c.A1 = 2097152;
		c.V0 = 2148466688;
		c.V0 = c.V0 + 1476;
		// A0 starts at the last of the 24 table words and steps back 4 bytes while A3 counts down
		// from 23 to 0. The loop stops once A3 goes negative.
		c.A0 = c.V0 + 92;
		while (true) {
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.S1 = a.ReadU32(c.A0);
			if (c.S1 == 0) {
				c.V0 = 4194304;
			} else {
				c.V0 = 4194304;
				// A node carrying 0x400000, which the list walk sets when it assigns the slot,
				// only has that bit cleared here. Its slot therefore survives the first status
				// pass after the assignment.
				c.V1 = a.ReadU32((c.S1 + 44));
				c.V0 = c.V1 & c.V0;
				if (c.V0 == 0) {
					c.V0 = 4290707456;
				} else {
					c.V0 = 4290707456;
					c.V0 = c.V0 | 65535;
					c.V0 = c.V1 & c.V0;
					goto block_71;
				}
				c.V0 = c.SP + c.A3;
				c.V1 = (uint)((sbyte)a.ReadU8((c.V0 + 64)));
				c.V0 = 3;
				// Status 0 or 3 frees the slot; any other value leaves it alone.
				if (c.V1 != c.V0 && c.V1 != 0) {
					goto block_74;
				}
				// Offset 12 of a slotted node holds the address of its table entry, so writing
				// zero through it empties the entry before the back pointer itself is cleared.
				c.V0 = a.ReadU32((c.S1 + 12));
				a.WriteU32(c.V0, 0);
				c.V1 = a.ReadU32((c.S1 + 44));
				c.V0 = c.V1 & 4;
				// With flag bit 4 the node counts down the halfword at offset 48. If it is already
				// zero on entry, nothing more happens. If it reaches zero now, 0x200000 is set.
				// Otherwise offset 86 is adjusted by the signed byte at offset 5 of the record at
				// offset 16. E.g. 3 → 2 adds that byte, and 1 → 0 sets the bit.
				if (c.V0 == 0) {
					a.WriteU32((c.S1 + 12), 0);
				} else {
					a.WriteU32((c.S1 + 12), 0);
					c.V0 = a.ReadU16((c.S1 + 48));
					if (c.V0 == 0) {
						c.V0 = c.V0 - 1;
						goto block_74;
					}
					c.V0 = c.V0 - 1;
					a.WriteU16((c.S1 + 48), (ushort)c.V0);
					c.V0 = c.V0 & 65535;
					if (c.V0 != 0) {
						c.V0 = c.V1;
					} else {
						c.V0 = c.V1;
						c.V0 = c.V0 | c.A1;
						goto block_71;
					}
					c.V0 = a.ReadU32((c.S1 + 16));
					c.V0 = a.ReadU8((c.V0 + 5));
					c.V1 = a.ReadU16((c.S1 + 86));
					c.V0 = c.V0 << 24;
					c.V0 = (uint)((int)c.V0 >> 24);
					c.V1 = c.V1 + c.V0;
					a.WriteU16((c.S1 + 86), (ushort)c.V1);
					goto block_74;
				}
				// Without bit 4, the node gets 0x20000 when it already has 0x10000, and 0x200000
				// otherwise.
				c.V0 = 65536;
				c.V0 = c.V1 & c.V0;
				if (c.V0 == 0) {
					c.V0 = 131072;
				} else {
					c.V0 = 131072;
					c.V0 = c.V1 | c.V0;
					goto block_71;
				}
				c.V0 = c.V1 | c.A1;
				block_71:
				a.WriteU32((c.S1 + 44), c.V0);
			}
			block_74:
			c.A3 = c.A3 - 1;
			if ((int)c.A3 < 0) {
				break;
			}
			c.A0 = c.A0 - 4;
		}
		c.A0 = c.A0 - 4;
		c.V0 = 2148466688;
		c.FP = a.ReadU32((c.V0 - 3080));
		c.V0 = c.V0 - 3080;
		// GP+1616 is copied into GP+1620. SP+88 gets 1 when the new value differs from the
		// previous copy and 0 otherwise, e.g. 64 followed by 64 gives 0. That value seeds S4,
		// which forces offsets 92 and 94 to be recomputed.
		c.V1 = a.ReadU16((c.GP + 1616));
		c.A0 = a.ReadU16((c.GP + 1620));
		c.S1 = c.FP;
		a.WriteU16((c.GP + 1620), (ushort)c.V1);
		c.V1 = c.V1 ^ c.A0;
		c.V1 = (uint)(0u < c.V1 ? 1 : 0);
		if (c.FP == c.V0) {
			a.WriteU32((c.SP + 88), c.V1);
		} else {
			a.WriteU32((c.SP + 88), c.V1);
			c.V0 = 3145728;
			while (true) {
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				// The next pointer is saved in FP before the node is processed, and the walk
				// continues from it even after a release through func_8006820C.
				c.A1 = a.ReadU32((c.S1 + 44));
				c.FP = a.ReadU32(c.S1);
				// Either 0x100000 or 0x200000 sends the node to func_8006820C, with the word at
				// offset 8 and zero as arguments, and then on to the next node.
				c.V0 = c.A1 & c.V0;
				if (c.V0 == 0) {
					c.V0 = 65535;
					goto block_89;
				}
				c.V0 = 65535;
				block_90:
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.A0 = a.ReadU32((c.S1 + 8));
				c.A1 = 0;
				c.RA = 2147907432;
				func_8006820C(c, m);
				c.S1 = c.FP;
				goto block_196;
				block_89:
				c.A0 = a.ReadU16((c.S1 + 50));
				c.V1 = c.A0 & 65535;
				if (c.V1 == c.V0) {
					c.S7 = 0;
					goto block_93;
				}
				c.S7 = 0;
				if (c.V1 != 0) {
					c.V0 = c.A0 - 1;
					goto block_94;
				}
				c.V0 = c.A0 - 1;
				c.V0 = a.ReadU32((c.S1 + 12));
				if (c.V0 != 0) {
					c.V0 = 524288;
					goto block_98;
				}
				c.V0 = 524288;
				c.V0 = 1048576;
				c.V0 = c.A1 | c.V0;
				a.WriteU32((c.S1 + 44), c.V0);
				goto block_90;
				block_107:
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.A0 = c.A3;
				goto block_101;
				block_94:
				a.WriteU16((c.S1 + 50), (ushort)c.V0);
				c.S7 = 0;
				block_93:
				c.V0 = 524288;
				block_98:
				c.S4 = a.ReadU32((c.SP + 88));
				// S3 is the node's descriptor record (offset 16), read below for steps, depths and
				// reload values. Bit 0x80000 is consumed here: it is cleared and forces both S4
				// and S5 to 1.
				c.V1 = a.ReadU32((c.S1 + 44));
				c.S3 = a.ReadU32((c.S1 + 16));
				c.V0 = c.V1 & c.V0;
				if (c.V0 == 0) {
					c.S5 = c.S4;
				} else {
					c.S5 = c.S4;
					c.S4 = 1;
					c.S5 = c.S4;
					c.V0 = 4294377472;
					c.V0 = c.V0 | 65535;
					c.V0 = c.V1 & c.V0;
					a.WriteU32((c.S1 + 44), c.V0);
				}
				// A node with no slot and no 0x20000 looks for a slot. The first empty entry wins
				// at once. Failing that, the chosen entry is the one whose node lacks 0x400000 and
				// has the smallest signed offset-50 value strictly below this node's own.
				c.V0 = a.ReadU32((c.S1 + 12));
				if (c.V0 != 0) {
					c.V0 = 262144;
					goto block_116;
				}
				c.V0 = 262144;
				c.V0 = a.ReadU32((c.S1 + 44));
				c.V1 = 131072;
				c.V0 = c.V0 & c.V1;
				if (c.V0 != 0) {
					c.V0 = 262144;
					goto block_116;
				}
				c.V0 = 262144;
				// A0 stays 0xFFFFFFFF unless an empty entry is found, and S0 stays 0xFFFFFFFF
				// unless a victim is found; with neither, the node waits for a later pass. E.g. a
				// node at 30, facing occupied entries holding 40, 25 and 10, takes the entry
				// holding 10.
				c.A0 = uint.MaxValue;
				c.S0 = c.A0;
				c.A2 = a.ReadU16((c.S1 + 50));
				c.A3 = 0;
				c.T0 = 4194304;
				c.A1 = 2148466688;
				c.A1 = c.A1 + 1476;
				while (true) {
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V1 = a.ReadU32(c.A1);
					if (c.V1 == 0) {
						goto block_107;
					}
					c.V0 = a.ReadU32((c.V1 + 44));
					c.V0 = c.V0 & c.T0;
					if (c.V0 == 0) {
						c.V1 = a.ReadU16((c.V1 + 50));
						c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
						if (c.V0 != 0) {
							c.S0 = c.A3;
							c.A2 = c.V1;
						}
					}
					c.A3 = c.A3 + 1;
					c.V0 = (uint)((int)c.A3 < 24 ? 1 : 0);
					if (c.V0 == 0) {
						break;
					}
					c.A1 = c.A1 + 4;
				}
				c.A1 = c.A1 + 4;
				block_101:
				c.V0 = uint.MaxValue;
				if (c.A0 != c.V0) {
					c.V0 = c.A0 << 2;
				} else {
					c.V0 = c.A0 << 2;
					if (c.S0 == c.A0) {
						c.A0 = c.S0 << 2;
						goto block_195;
					}
					// The victim entry's address is passed to func_800681AC before the entry is
					// reused for this node.
					c.A0 = c.S0 << 2;
					c.T1 = 2148466688;
					c.T1 = c.T1 + 1476;
					c.A0 = c.A0 + c.T1;
					c.RA = 2147907748;
					func_800681AC(c, m);
					c.A0 = c.S0;
					c.V0 = c.A0 << 2;
				}
				c.T1 = 2148466688;
				c.T1 = c.T1 + 1476;
				c.V0 = c.V0 + c.T1;
				// The link is two-way: the node stores the entry address at offset 12, and the
				// entry stores the node.
				a.WriteU32((c.S1 + 12), c.V0);
				a.WriteU32(c.V0, c.S1);
				c.V0 = 1;
				// When GP+516 is 1 and bit 4 of the descriptor's first word is clear, the
				// offset-82 value passed on is raised by one.
				c.V1 = a.ReadU32((c.GP + 516));
				c.A3 = (uint)((short)a.ReadU16((c.S1 + 82)));
				if (c.V1 == c.V0) {
					c.V0 = a.ReadU32(c.S3);
					c.V0 = c.V0 & 16;
					if (c.V0 == 0) {
						c.A3 = c.A3 + 1;
					}
				}
				// func_800AE2C4 receives the slot index and the adjusted offset-82 value, offsets
				// 84 and 80 in A1 and A2, and on the stack offsets 86 and 88 followed by two
				// zeros, all sign-extended from 16 bits.
				c.A0 = c.A0 << 16;
				c.A0 = (uint)((int)c.A0 >> 16);
				c.A3 = c.A3 << 16;
				c.A3 = (uint)((int)c.A3 >> 16);
				c.A1 = (uint)((short)a.ReadU16((c.S1 + 84)));
				c.A2 = (uint)((short)a.ReadU16((c.S1 + 80)));
				c.V0 = (uint)((short)a.ReadU16((c.S1 + 86)));
				c.S5 = 1;
				a.WriteU32((c.SP + 16), c.V0);
				c.V0 = (uint)((short)a.ReadU16((c.S1 + 88)));
				c.S4 = c.S5;
				a.WriteU32((c.SP + 24), 0);
				a.WriteU32((c.SP + 28), 0);
				a.WriteU32((c.SP + 20), c.V0);
				c.RA = 2147907880;
				func_800AE2C4(c, m);
				c.V0 = a.ReadU32((c.S1 + 44));
				c.V1 = 4194304;
				c.V0 = c.V0 | c.V1;
				a.WriteU32((c.S1 + 44), c.V0);
				c.V0 = 262144;
				block_116:
				c.V1 = a.ReadU32((c.S1 + 44));
				// S2 starts as the signed halfword at offset 100 and S6 as 64. The steps below
				// scale S2 and shift S6, and the results end up in offsets 96/98 and 90.
				c.S2 = (uint)((short)a.ReadU16((c.S1 + 100)));
				// Bit 0x40000, set by the marking walks, sets S7 and S4. If 0x80100000-4496 is 1,
				// or bits 1–2 of 0x80100000-4572 are set, S6 becomes 0, offsets 96 and 98 are
				// zeroed and the arithmetic is skipped. Otherwise the bit is cleared and
				// processing continues.
				c.V0 = c.V1 & c.V0;
				if (c.V0 == 0) {
					c.S6 = 64;
				} else {
					c.S6 = 64;
					c.S7 = 1;
					c.V0 = 2148466688;
					c.V0 = a.ReadU32((c.V0 - 4496));
					c.S4 = c.S7;
					if (c.V0 == c.S4) {
						c.V0 = 2148466688;
					} else {
						c.V0 = 2148466688;
						c.V0 = a.ReadU32((c.V0 - 4572));
						c.V0 = c.V0 & 6;
						if (c.V0 == 0) {
							c.V0 = 4294639616;
							goto block_125;
						}
						c.V0 = 4294639616;
					}
					c.S6 = 0;
					a.WriteU16((c.S1 + 96), (ushort)0);
					a.WriteU16((c.S1 + 98), (ushort)0);
					goto block_178;
					block_125:
					c.V0 = c.V0 | 65535;
					c.V0 = c.V1 & c.V0;
					a.WriteU32((c.S1 + 44), c.V0);
					c.S5 = 1;
					c.V1 = a.ReadU32((c.S1 + 44));
				}
				// With 0x10000, the halfword at offset 102 counts down, and func_80067FB0 gets the
				// node when it wraps to -1. If 0x20000 is also set, the node then gets 0x100000. A
				// node with either bit that has no slot stops here for this pass.
				c.V0 = 196608;
				c.V0 = c.V1 & c.V0;
				if (c.V0 == 0) {
					c.V0 = 65536;
				} else {
					c.V0 = 65536;
					c.V0 = c.V1 & c.V0;
					if (c.V0 == 0) {
						c.V1 = uint.MaxValue;
					} else {
						c.V1 = uint.MaxValue;
						c.V0 = a.ReadU16((c.S1 + 102));
						c.V0 = c.V0 - 1;
						a.WriteU16((c.S1 + 102), (ushort)c.V0);
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						if (c.V0 == c.V1) {
							c.A0 = c.S1;
							c.RA = 2147908068;
							func_80067FB0(c, m);
							c.V1 = a.ReadU32((c.S1 + 44));
							c.V0 = 131072;
							c.V0 = c.V1 & c.V0;
							if (c.V0 == 0) {
								c.V0 = 1048576;
							} else {
								c.V0 = 1048576;
								c.V0 = c.V1 | c.V0;
								a.WriteU32((c.S1 + 44), c.V0);
							}
						}
					}
					c.V0 = a.ReadU32((c.S1 + 12));
					if (c.V0 == 0) {
						goto block_195;
					}
				}
				// Offset 68 counts remaining steps. Offset 64 is added to the accumulator at
				// offset 60, and S2 becomes (accumulator × S2) >> 23. So 0x800000 keeps S2, and
				// 0x400000 turns 100 into 50. At zero, the accumulator reloads from descriptor
				// signed byte 18 shifted left by 16, and the count from halfword 20.
				c.V0 = (uint)((short)a.ReadU16((c.S1 + 68)));
				if (c.V0 != 0) {
					c.V1 = a.ReadU32((c.S1 + 60));
					c.V0 = a.ReadU32((c.S1 + 64));
					c.V1 = c.V1 + c.V0;
					long product = (long)(int)c.V1 * (long)(int)c.S2;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V0 = a.ReadU16((c.S1 + 68));
					a.WriteU32((c.S1 + 60), c.V1);
					c.V0 = c.V0 - 1;
					a.WriteU16((c.S1 + 68), (ushort)c.V0);
					c.V0 = c.V0 << 16;
					c.T1 = c.LO;
					if (c.V0 != 0) {
						c.S2 = (uint)((int)c.T1 >> 23);
					} else {
						c.S2 = (uint)((int)c.T1 >> 23);
						c.V0 = (uint)((sbyte)a.ReadU8((c.S3 + 18)));
						c.V0 = c.V0 << 16;
						a.WriteU32((c.S1 + 60), c.V0);
						c.V0 = a.ReadU16((c.S3 + 20));
						a.WriteU16((c.S1 + 68), (ushort)c.V0);
					}
					// With 0x4000 set, an S2 of zero reloads the accumulator and count and
					// releases the node.
					c.V0 = a.ReadU32((c.S1 + 44));
					c.V0 = c.V0 & 16384;
					if (c.V0 == 0) {
						c.S5 = 1;
					} else {
						c.S5 = 1;
						if (c.S2 == 0) {
							c.V0 = (uint)((sbyte)a.ReadU8((c.S3 + 18)));
							c.V0 = c.V0 << 16;
							a.WriteU32((c.S1 + 60), c.V0);
							c.V0 = a.ReadU16((c.S3 + 20));
							a.WriteU16((c.S1 + 68), (ushort)c.V0);
							goto block_90;
						}
					}
				}
				// Descriptor halfword 12 is a step added to the phase at offset 52. The new
				// phase's signed high byte, masked with 63, picks one of 64 words in the table at
				// 0x800F0000-11048; with flag 0x200, func_800A43B8's result is used instead. With
				// 0x4000, an old high byte of 97 or more releases the node.
				c.A1 = a.ReadU16((c.S3 + 12));
				if (c.A1 != 0) {
					c.A0 = a.ReadU16((c.S1 + 52));
					c.V0 = a.ReadU32((c.S1 + 44));
					c.V1 = c.A0 << 16;
					c.V0 = c.V0 & 16384;
					if (c.V0 == 0) {
						c.A3 = (uint)((int)c.V1 >> 24);
					} else {
						c.A3 = (uint)((int)c.V1 >> 24);
						c.V0 = (uint)((int)c.A3 < 97 ? 1 : 0);
						if (c.V0 == 0) {
							goto block_90;
						}
					}
					c.A0 = c.A0 + c.A1;
					c.V1 = c.A0 << 16;
					c.V0 = a.ReadU32((c.S1 + 44));
					c.S0 = (uint)((int)c.V1 >> 24);
					c.V0 = c.V0 & 512;
					if (c.V0 == 0) {
						a.WriteU16((c.S1 + 52), (ushort)c.A0);
					} else {
						a.WriteU16((c.S1 + 52), (ushort)c.A0);
						c.RA = 2147908352;
						func_800A43B8(c, m);
						c.S0 = c.V0;
						goto block_145;
					}
					c.V1 = 2148401152;
					c.V1 = c.V1 - 11048;
					c.V0 = c.S0 & 63;
					c.V0 = c.V0 << 2;
					c.V0 = c.V0 + c.V1;
					c.S0 = a.ReadU32(c.V0);
					block_145:
					c.V0 = a.ReadU8((c.S3 + 16));
					long product = (long)(int)c.V0 * (long)(int)c.S2;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.T1 = c.LO;
					c.V0 = (uint)((int)c.T1 >> 7);
					long product2 = (long)(int)c.S0 * (long)(int)c.V0;
					c.LO = (uint)product2;
					c.HI = (uint)(product2 >> 32);
					c.S5 = 1;
					c.T1 = c.LO;
					c.V0 = (uint)((int)c.T1 >> 16);
					c.S2 = c.S2 - c.V0;
				}
				// Offset 70 counts steps of a second accumulator at offset 72, advanced by offset
				// 76. Its part above bit 16 is added to S6, and it reloads from descriptor byte 22
				// and halfword 24. S7 is set so S6 is sent out.
				c.V0 = (uint)((short)a.ReadU16((c.S1 + 70)));
				if (c.V0 != 0) {
					c.V1 = a.ReadU32((c.S1 + 72));
					c.V0 = a.ReadU32((c.S1 + 76));
					c.V1 = c.V1 + c.V0;
					c.A0 = (uint)((int)c.V1 >> 16);
					c.V0 = a.ReadU16((c.S1 + 70));
					a.WriteU32((c.S1 + 72), c.V1);
					c.V0 = c.V0 - 1;
					a.WriteU16((c.S1 + 70), (ushort)c.V0);
					c.V0 = c.V0 << 16;
					if (c.V0 != 0) {
						c.S6 = c.S6 + c.A0;
					} else {
						c.S6 = c.S6 + c.A0;
						c.V0 = (uint)((sbyte)a.ReadU8((c.S3 + 22)));
						c.V0 = c.V0 << 16;
						a.WriteU32((c.S1 + 72), c.V0);
						c.V0 = a.ReadU16((c.S3 + 24));
						a.WriteU16((c.S1 + 70), (ushort)c.V0);
					}
					c.S7 = 1;
				}
				// Descriptor halfword 14 steps the phase at offset 56. S6 changes only when the
				// high byte changes: it gains (table value × byte 17) >> 16 and loses half of byte
				// 17, so with byte 17 = 20 a value of 0x8000 adds 0. Flag 0x100 sums halves of the
				// table value and func_800A43B8's result.
				c.A0 = a.ReadU16((c.S3 + 14));
				if (c.A0 != 0) {
					c.V0 = a.ReadU16((c.S1 + 56));
					c.V1 = c.V0 << 16;
					c.A3 = (uint)((int)c.V1 >> 24);
					c.V0 = c.V0 + c.A0;
					c.V1 = c.V0 << 16;
					c.S0 = (uint)((int)c.V1 >> 24);
					if (c.S0 == c.A3) {
						a.WriteU16((c.S1 + 56), (ushort)c.V0);
					} else {
						a.WriteU16((c.S1 + 56), (ushort)c.V0);
						c.V0 = 2148401152;
						c.V0 = c.V0 - 11048;
						c.V1 = c.S0 & 63;
						c.V1 = c.V1 << 2;
						c.V1 = c.V1 + c.V0;
						c.V0 = a.ReadU32((c.S1 + 44));
						c.S0 = a.ReadU32(c.V1);
						c.V0 = c.V0 & 256;
						if (c.V0 != 0) {
							c.S0 = (uint)((int)c.S0 >> 1);
							c.RA = 2147908624;
							func_800A43B8(c, m);
							c.V0 = (uint)((int)c.V0 >> 1);
							c.S0 = c.S0 + c.V0;
						}
						c.V0 = a.ReadU8((c.S3 + 17));
						long product = (long)(int)c.S0 * (long)(int)c.V0;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						c.S7 = 1;
						c.V0 = c.V0 >> ((int)c.S7 & 31);
						c.S6 = c.S6 - c.V0;
						c.T1 = c.LO;
						c.V0 = (uint)((int)c.T1 >> 16);
						c.S6 = c.S6 + c.V0;
					}
				}
				// Offset 24 points at three position words. Their difference from the words at the
				// address held in GP+1640 goes to SP+32..40 and SP+48..56, and the low 32 bits of
				// the summed squares go to func_8009B1AC. A result of 4097 or more sets 0x100000
				// and releases the node.
				c.A1 = a.ReadU32((c.S1 + 24));
				if (c.A1 == 0) {
					c.V0 = 1;
				} else {
					c.V0 = 1;
					c.A2 = a.ReadU32((c.GP + 1640));
					c.A1 = a.ReadU32(c.A1);
					c.V0 = a.ReadU32(c.A2);
					c.A1 = c.A1 - c.V0;
					long dxSquared = (long)(int)c.A1 * (long)(int)c.A1;
					c.LO = (uint)dxSquared;
					c.HI = (uint)(dxSquared >> 32);
					a.WriteU32((c.SP + 32), c.A1);
					c.V0 = a.ReadU32((c.S1 + 24));
					c.A0 = a.ReadU32((c.V0 + 4));
					c.V0 = a.ReadU32((c.A2 + 4));
					c.T0 = c.LO;
					c.A0 = c.A0 - c.V0;
					long dySquared = (long)(int)c.A0 * (long)(int)c.A0;
					c.LO = (uint)dySquared;
					c.HI = (uint)(dySquared >> 32);
					a.WriteU32((c.SP + 36), c.A0);
					c.V0 = a.ReadU32((c.S1 + 24));
					c.V1 = a.ReadU32((c.V0 + 8));
					c.V0 = a.ReadU32((c.A2 + 8));
					c.A3 = c.LO;
					c.V1 = c.V1 - c.V0;
					long dzSquared = (long)(int)c.V1 * (long)(int)c.V1;
					c.LO = (uint)dzSquared;
					c.HI = (uint)(dzSquared >> 32);
					a.WriteU32((c.SP + 48), c.A1);
					a.WriteU32((c.SP + 52), c.A0);
					a.WriteU32((c.SP + 40), c.V1);
					a.WriteU32((c.SP + 56), c.V1);
					c.A0 = c.T0 + c.A3;
					c.T2 = c.LO;
					c.A0 = c.A0 + c.T2;
					c.RA = 2147908812;
					func_8009B1AC(c, m);
					c.V1 = c.V0;
					c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
					if (c.V0 == 0) {
						c.V0 = a.ReadU32((c.S1 + 44));
						c.V1 = 1048576;
						c.V0 = c.V0 | c.V1;
						a.WriteU32((c.S1 + 44), c.V0);
						goto block_90;
					}
					c.V0 = a.ReadU32((c.S1 + 44));
					c.V0 = c.V0 & 64;
					if (c.V0 == 0) {
						// With flag 64, half the returned value, capped at 1024, indexes 4-byte
						// entries at 0x800F0000+4576. The signed halfword at entry offset 2 scales
						// S2 as (S2 × entry) >> 12, so an entry of 4096 leaves S2 unchanged.
						c.V1 = (uint)((int)c.V1 >> 1);
					} else {
						c.V1 = (uint)((int)c.V1 >> 1);
						c.V0 = 2148401152;
						c.A0 = c.V0 + 4576;
						c.V0 = (uint)((int)c.V1 < 1025 ? 1 : 0);
						if (c.V0 != 0) {
							c.V0 = c.V1 & 4095;
						} else {
							c.V0 = c.V1 & 4095;
							c.V1 = 1024;
							c.V0 = c.V1 & 4095;
						}
						c.V0 = c.V0 << 2;
						c.V0 = c.V0 + c.A0;
						c.V0 = (uint)((short)a.ReadU16((c.V0 + 2)));
						long product = (long)(int)c.S2 * (long)(int)c.V0;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						c.T1 = c.LO;
						c.S2 = (uint)((int)c.T1 >> 12);
					}
					// With flag 128, the position is taken relative to offsets 20, 24 and 28 of
					// the object at GP+1624 and passed through func_800A4B9C and func_800A8948
					// into SP+48. The first word x then splits S2: 98 gets S2 if x > 0, else
					// ((x+4096)×S2)>>12, and 96 gets S2 if x < 0, else ((4096−x)×S2)>>12. E.g. x =
					// −2048 with S2 = 100 gives 50 and 100.
					c.V0 = a.ReadU32((c.S1 + 44));
					c.V0 = c.V0 & 128;
					if (c.V0 == 0) {
						c.A0 = c.SP + 32;
						goto block_169;
					}
					c.A0 = c.SP + 32;
					c.V0 = a.ReadU32((c.S1 + 24));
					c.A1 = a.ReadU32((c.GP + 1624));
					c.V0 = a.ReadU32(c.V0);
					c.V1 = a.ReadU32((c.A1 + 20));
					c.V0 = c.V0 - c.V1;
					a.WriteU32((c.SP + 32), c.V0);
					c.V0 = a.ReadU32((c.S1 + 24));
					c.V1 = a.ReadU32((c.A1 + 24));
					c.V0 = a.ReadU32((c.V0 + 4));
					c.S0 = c.SP + 48;
					c.V0 = c.V0 - c.V1;
					a.WriteU32((c.SP + 36), c.V0);
					c.V0 = a.ReadU32((c.S1 + 24));
					c.V1 = a.ReadU32((c.A1 + 28));
					c.V0 = a.ReadU32((c.V0 + 8));
					c.A1 = c.S0;
					c.V0 = c.V0 - c.V1;
					a.WriteU32((c.SP + 40), c.V0);
					c.RA = 2147909024;
					func_800A4B9C(c, m);
					c.A1 = c.S0;
					c.A0 = a.ReadU32((c.GP + 1624));
					c.A2 = c.A1;
					c.RA = 2147909040;
					func_800A8948(c, m);
					c.V0 = a.ReadU32((c.SP + 48));
					if ((int)c.V0 > 0) {
						c.V0 = c.V0 + 4096;
					} else {
						c.V0 = c.V0 + 4096;
						long product = (long)(int)c.V0 * (long)(int)c.S2;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						c.T1 = c.LO;
						c.V0 = c.T1 >> 12;
						goto block_172;
					}
					c.V0 = c.S2;
					block_172:
					a.WriteU16((c.S1 + 98), (ushort)c.V0);
					c.V1 = a.ReadU32((c.SP + 48));
					if ((int)c.V1 < 0) {
						c.V0 = 4096;
					} else {
						c.V0 = 4096;
						c.V0 = c.V0 - c.V1;
						long product = (long)(int)c.V0 * (long)(int)c.S2;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						c.T1 = c.LO;
						c.V0 = c.T1 >> 12;
						goto block_175;
					}
					c.V0 = c.S2;
					block_175:
					a.WriteU16((c.S1 + 96), (ushort)c.V0);
					goto block_176;
				}
				// A node without a position pointer whose S5 is not 1 skips the write of offsets
				// 96 and 98 below.
				if (c.S5 != c.V0) {
					c.V0 = 1;
					goto block_181;
				}
				c.V0 = 1;
				// Flag 32 leaves offsets 96 and 98 untouched; otherwise both take S2. Either way
				// S4 becomes 1.
				block_169:
				c.V0 = a.ReadU32((c.S1 + 44));
				c.V0 = c.V0 & 32;
				if (c.V0 != 0) {
					c.S4 = 1;
					goto block_178;
				}
				c.S4 = 1;
				a.WriteU16((c.S1 + 96), (ushort)c.S2);
				a.WriteU16((c.S1 + 98), (ushort)c.S2);
				block_176:
				c.S4 = 1;
				block_178:
				c.V0 = 1;
				block_181:
				if (c.S7 != c.V0) {
					c.V0 = 1;
				} else {
					c.V0 = 1;
					c.A0 = a.ReadU32((c.S1 + 12));
					if (c.A0 == 0) {
						a.WriteU16((c.S1 + 90), (ushort)c.S6);
					} else {
						a.WriteU16((c.S1 + 90), (ushort)c.S6);
						c.T1 = 2148466688;
						c.T1 = c.T1 + 1476;
						c.A0 = c.A0 - c.T1;
						c.A0 = c.A0 << 14;
						c.A0 = (uint)((int)c.A0 >> 16);
						c.V0 = c.S6 << 16;
						c.A1 = (uint)((short)a.ReadU16((c.S1 + 84)));
						c.A2 = (uint)((short)a.ReadU16((c.S1 + 80)));
						c.A3 = (uint)((short)a.ReadU16((c.S1 + 86)));
						c.V0 = (uint)((int)c.V0 >> 16);
						a.WriteU32((c.SP + 16), c.V0);
						c.RA = 2147909244;
						func_800ADFB4(c, m);
						c.V0 = 1;
					}
				}
				// When S4 is set, offsets 92 and 94 are refreshed: under flag 32 they copy 96 and
				// 98, and otherwise each is (value × GP+1616) >> 7, e.g. 100 with 64 gives 50. A
				// slotted node then passes its index and both values to func_800AE684. When bit 1
				// of 0x80100000-4532 is set, both arguments are their average instead.
				if (c.S4 == c.V0) {
					c.V0 = a.ReadU32((c.S1 + 44));
					c.V0 = c.V0 & 32;
					if (c.V0 != 0) {
						c.V0 = a.ReadU16((c.S1 + 96));
						c.V1 = a.ReadU16((c.S1 + 98));
						a.WriteU16((c.S1 + 92), (ushort)c.V0);
						a.WriteU16((c.S1 + 94), (ushort)c.V1);
					} else {
						c.V0 = (uint)((short)a.ReadU16((c.S1 + 96)));
						c.V1 = a.ReadU16((c.GP + 1616));
						long product = (long)(int)c.V0 * (long)(int)c.V1;
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						c.T0 = c.LO;
						c.V0 = (uint)((short)a.ReadU16((c.S1 + 98)));
						long product2 = (long)(int)c.V0 * (long)(int)c.V1;
						c.LO = (uint)product2;
						c.HI = (uint)(product2 >> 32);
						c.V0 = (uint)((int)c.T0 >> 7);
						a.WriteU16((c.S1 + 92), (ushort)c.V0);
						c.V1 = c.LO;
						c.V0 = (uint)((int)c.V1 >> 7);
						a.WriteU16((c.S1 + 94), (ushort)c.V0);
					}
					c.A0 = a.ReadU32((c.S1 + 12));
					if (c.A0 == 0) {
						c.V0 = 2148466688;
					} else {
						c.V0 = 2148466688;
						c.V0 = a.ReadU32((c.V0 - 4532));
						c.V0 = c.V0 & 2;
						if (c.V0 != 0) {
							c.T1 = 2148466688;
						} else {
							c.T1 = 2148466688;
							c.T1 = c.T1 + 1476;
							c.A0 = c.A0 - c.T1;
							c.A0 = c.A0 << 14;
							c.A1 = (uint)((short)a.ReadU16((c.S1 + 92)));
							c.A2 = (uint)((short)a.ReadU16((c.S1 + 94)));
							c.A0 = (uint)((int)c.A0 >> 16);
							goto block_194;
						}
						c.T1 = c.T1 + 1476;
						c.A0 = c.A0 - c.T1;
						c.A0 = c.A0 << 14;
						c.A1 = (uint)((short)a.ReadU16((c.S1 + 92)));
						c.V0 = (uint)((short)a.ReadU16((c.S1 + 94)));
						c.A0 = (uint)((int)c.A0 >> 16);
						c.A1 = c.A1 + c.V0;
						c.A1 = (uint)((int)c.A1 >> 1);
						c.A2 = c.A1;
						block_194:
						c.RA = 2147909456;
						func_800AE684(c, m);
					}
				}
				block_195:
				c.S1 = c.FP;
				block_196:
				c.V0 = 2148466688;
				c.V0 = c.V0 - 3080;
				// The walk ends when the saved next pointer is the list head again.
				if (c.FP == c.V0) {
					break;
				}
				c.V0 = 3145728;
			}
			c.V0 = 3145728;
		}
		// func_80023E38 is called only when the word at 0x80100000-4496 is 0. The saved registers
		// are then reloaded and the frame is popped.
		c.V0 = 2148466688;
		c.V0 = a.ReadU32((c.V0 - 4496));
		if (c.V0 == 0) {
			c.RA = 2147909504;
			func_80023E38(c, m);
		}
		c.RA = a.ReadU32((c.SP + 132));
		c.FP = a.ReadU32((c.SP + 128));
		c.S7 = a.ReadU32((c.SP + 124));
		c.S6 = a.ReadU32((c.SP + 120));
		c.S5 = a.ReadU32((c.SP + 116));
		c.S4 = a.ReadU32((c.SP + 112));
		c.S3 = a.ReadU32((c.SP + 108));
		c.S2 = a.ReadU32((c.SP + 104));
		c.S1 = a.ReadU32((c.SP + 100));
		c.S0 = a.ReadU32((c.SP + 96));
		c.SP = c.SP + 136;
	}
}
