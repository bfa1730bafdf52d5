/*
 * Works on a table of 12-byte elements and a table of 20-byte records, both reached through the
 * pointer word at 0x800EEE7C. Each record holds a byte list of element indices plus link lists to
 * neighbouring records. func_80074104 starts from an element and a direction flag, finds the
 * element's place in its record's list and writes the next reachable elements into a caller
 * buffer. Elements whose byte 5 shares a bit with a caller mask are left out. func_80074458 makes
 * the element with a given index current. func_800745F4 instead picks the best-scoring element
 * near a position, testing each candidate with func_80074C14. Both then update the state block at
 * 0x800F153C by checking two lookup tables that follow it.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80074104(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.T4 = c.A1;
			// 0x800F0000 + 0xFFFFEE7C wraps to 0x800EEE7C. The pointer read there gives the record
			// table (+0x58, then +0xC) and the element table (+0x60, then +0xC).
			c.V0 = 0x800F0000; // 2148466688
			c.A1 = a.ReadU32(c.V0 + 0xFFFFEE7C);
			c.T3 = c.A0;
			c.V0 = a.ReadU32(c.A1 + 0x00000060);
			c.A0 = a.ReadU32(c.T3 + 0x00000000);
			c.T2 = a.ReadU32(c.V0 + 0x0000000C);
			// Multiplying by 0xAAAAAAAB and keeping HI >> 3 divides by 12. A1 becomes the index of
			// element *T3 in the 12-byte table. For example, a byte offset of 36 gives HI = 24,
			// and 24 >> 3 = 3.
			c.V0 = 0xAAAA0000; // 2863267840
			c.V0 = c.V0 | 0x0000AAAB; // 43691
			c.V1 = c.A0 - c.T2;
			ulong HILO_1 = (ulong)c.V1 * (ulong)c.V0;
			c.LO = (uint)(HILO_1 >> 00);
			c.HI = (uint)(HILO_1 >> 32);
			c.A3 = 0;
			c.A0 = a.ReadU8(c.A0 + 0x00000002);
			c.V1 = a.ReadU32(c.A1 + 0x00000058);
			// Byte 2 of the element is its record index. The record address is index*5*4, i.e.
			// index*20, added to the record table base.
			c.V0 = c.A0 << 2;
			c.V0 = c.V0 + c.A0;
			c.T5 = a.ReadU32(c.V1 + 0x0000000C);
			c.V0 = c.V0 << 2;
			c.T1 = c.T5 + c.V0;
			c.V1 = a.ReadU8(c.T1 + 0x00000002);
			c.T6 = c.HI;
			c.A1 = c.T6 >> 3;
			// Linear search of the record's byte list, whose length is the record's byte 2, for
			// the element index. A3 ends at the matching position, or at the length if there is no
			// match. A3 stays 0 when the list is empty.
			if(c.V1 == 0) goto L_800744E4;
			c.V0 = a.ReadU32(c.T1 + 0x0000000C);
			c.A0 = a.ReadU32(c.V0 + 0x00000000);
			c.V0 = c.A0 + c.A3;
		L_800741F0:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU8(c.V0 + 0x00000000);
			if(c.V0 == c.A1) goto L_800744E4;
			c.A3 = c.A3 + 1;
			c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
			c.V0 = c.V0 == 0 ? c.V0 : c.V0;
			if(c.V0 == 0) goto L_80074298;
			c.V0 = c.A0 + c.A3;
			goto L_800741F0;
		L_80074298:
			c.V0 = c.A0 + c.A3;
		L_800744E4:
			c.T0 = 0;
			if(c.A3 != 0) goto L_800744F8;
			// At position 0 with direction 1 the walk leaves the record. It covers every link in
			// the struct at record+4, and the link count is the record's byte 0.
			c.V1 = a.ReadU32(c.T3 + 0x00000004);
			c.V0 = 1;
			if(c.V1 != c.V0) goto L_800744F8;
			c.V0 = a.ReadU8(c.T1 + 0x00000000);
			c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
			c.A1 = 0;
			if(c.V0 == 0) goto L_800745C0;
		L_80074510:
			Interrupts.Poll(c,m);
			// A link struct's first word points to a byte list of neighbour record indices, and
			// its byte 4 is a bitmask. If bit A1 is set, the neighbour is entered at its last list
			// entry with direction 0. If it is clear, the neighbour is entered at its first entry
			// with direction 1.
			c.A0 = a.ReadU32(c.T1 + 0x00000004);
			c.V0 = a.ReadU32(c.A0 + 0x00000000);
			c.V0 = c.V0 + c.A1;
			c.V1 = a.ReadU8(c.V0 + 0x00000000);
			c.V0 = c.V1 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V1 = a.ReadU8(c.A0 + 0x00000004);
			c.V1 = (uint)((int)c.V1 >> ((int)c.A1 & 0x1F));
			c.V1 = c.V1 & 1;
			c.V0 = c.T5 + c.V0;
			if(c.V1 != 0) goto L_80074524;
			c.V0 = a.ReadU32(c.V0 + 0x0000000C);
			c.V0 = a.ReadU32(c.V0 + 0x00000000);
			c.V1 = a.ReadU8(c.V0 + 0x00000000);
			c.A3 = 1;
			c.V0 = c.V1 << ((int)c.A3 & 0x1F);
			goto L_80074528;
		L_80074524:
			c.V1 = a.ReadU32(c.V0 + 0x0000000C);
			c.V0 = a.ReadU8(c.V0 + 0x00000002);
			c.V1 = a.ReadU32(c.V1 + 0x00000000);
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU8(c.V0 + 0xFFFFFFFF);
			c.A3 = 0;
			c.V0 = c.V1 << 1;
		L_80074528:
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.A0 = c.T2 + c.V0;
			// Byte 5 of the candidate is ANDed with the caller's mask in A2. Any common bit drops
			// the candidate without writing or counting it.
			c.V0 = a.ReadU8(c.A0 + 0x00000005);
			c.V0 = c.V0 & c.A2;
			// T0 << 24, then an arithmetic >> 21, is the signed low byte of T0 times 8. Slot n at
			// T4+8n holds the element pointer, then the direction word. For example, T0 = 2 writes
			// at offsets 16 and 20.
			c.V1 = c.T0 << 24;
			if(c.V0 != 0) goto L_80074560;
			c.V0 = c.T0;
			c.T0 = c.T0 + 1;
			c.V1 = (uint)((int)c.V1 >> 21);
			c.V1 = c.V1 + c.T4;
			c.V0 = c.V0 << 24;
			c.V0 = (uint)((int)c.V0 >> 21);
			c.V0 = c.V0 + c.T4;
			a.WriteU32(c.V1 + 0x00000000, c.A0);
			a.WriteU32(c.V0 + 0x00000004, c.A3);
		L_80074560:
			c.V0 = a.ReadU8(c.T1 + 0x00000000);
			c.A1 = c.A1 + 1;
			c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
			if(c.V0 != 0) goto L_80074510;
			goto L_800745C0;
		L_800744F8:
			c.V0 = a.ReadU8(c.T1 + 0x00000002);
			c.V0 = c.V0 - 1;
			if(c.A3 != c.V0) goto L_80074568;
			c.V0 = a.ReadU32(c.T3 + 0x00000004);
			if(c.V0 != 0) goto L_80074568;
			c.V0 = a.ReadU8(c.T1 + 0x00000001);
			c.A1 = 0;
			if(c.V0 == 0) goto L_800745C0;
		L_800745D0:
			Interrupts.Poll(c,m);
			c.A0 = a.ReadU32(c.T1 + 0x00000008);
			c.V0 = a.ReadU32(c.A0 + 0x00000000);
			c.V0 = c.V0 + c.A1;
			c.V1 = a.ReadU8(c.V0 + 0x00000000);
			c.V0 = c.V1 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V1 = a.ReadU8(c.A0 + 0x00000004);
			c.V1 = (uint)((int)c.V1 >> ((int)c.A1 & 0x1F));
			c.V1 = c.V1 & 1;
			c.V0 = c.T5 + c.V0;
			if(c.V1 != 0) goto L_800745E4;
			c.V0 = a.ReadU32(c.V0 + 0x0000000C);
			c.V0 = a.ReadU32(c.V0 + 0x00000000);
			c.V1 = a.ReadU8(c.V0 + 0x00000000);
			c.A3 = 1;
			c.V0 = c.V1 << ((int)c.A3 & 0x1F);
			goto L_800745E8;
		L_800745E4:
			c.V1 = a.ReadU32(c.V0 + 0x0000000C);
			c.V0 = a.ReadU8(c.V0 + 0x00000002);
			c.V1 = a.ReadU32(c.V1 + 0x00000000);
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU8(c.V0 + 0xFFFFFFFF);
			c.A3 = 0;
			c.V0 = c.V1 << 1;
		L_800745E8:
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.A0 = c.T2 + c.V0;
			c.V0 = a.ReadU8(c.A0 + 0x00000005);
			c.V0 = c.V0 & c.A2;
			c.V1 = c.T0 << 24;
			if(c.V0 != 0) goto L_80074620;
			c.V0 = c.T0;
			c.T0 = c.T0 + 1;
			c.V1 = (uint)((int)c.V1 >> 21);
			c.V1 = c.V1 + c.T4;
			c.V0 = c.V0 << 24;
			c.V0 = (uint)((int)c.V0 >> 21);
			c.V0 = c.V0 + c.T4;
			a.WriteU32(c.V1 + 0x00000000, c.A0);
			a.WriteU32(c.V0 + 0x00000004, c.A3);
		L_80074620:
			c.V0 = a.ReadU8(c.T1 + 0x00000001);
			c.A1 = c.A1 + 1;
			c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
			if(c.V0 != 0) goto L_800745D0;
			goto L_800745C0;
		L_80074568:
			c.V1 = a.ReadU32(c.T3 + 0x00000004);
			c.V0 = 1;
			if(c.V1 != c.V0) goto L_80074570;
			c.V0 = a.ReadU32(c.T1 + 0x0000000C);
			c.V0 = a.ReadU32(c.V0 + 0x00000000);
			c.V0 = c.A3 + c.V0;
			c.V1 = a.ReadU8(c.V0 + 0xFFFFFFFF);
			c.A3 = 0;
			c.V0 = c.V1 << 1;
			goto L_80074588;
		L_80074570:
			c.V0 = a.ReadU32(c.T1 + 0x0000000C);
			c.V0 = a.ReadU32(c.V0 + 0x00000000);
			c.V0 = c.A3 + c.V0;
			c.V1 = a.ReadU8(c.V0 + 0x00000001);
			c.A3 = 1;
			c.V0 = c.V1 << ((int)c.A3 & 0x1F);
		L_80074588:
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.A0 = c.T2 + c.V0;
			c.V0 = a.ReadU8(c.A0 + 0x00000005);
			c.V0 = c.V0 & c.A2;
			c.V1 = c.T0 << 24;
			if(c.V0 != 0) goto L_800745C0;
			c.V0 = c.T0;
			c.T0 = c.T0 + 1;
			c.V1 = (uint)((int)c.V1 >> 21);
			c.V1 = c.V1 + c.T4;
			c.V0 = c.V0 << 24;
			c.V0 = (uint)((int)c.V0 >> 21);
			c.V0 = c.V0 + c.T4;
			a.WriteU32(c.V1 + 0x00000000, c.A0);
			a.WriteU32(c.V0 + 0x00000004, c.A3);
		L_800745C0:
			c.V0 = c.T0 << 24;
			c.V0 = (uint)((int)c.V0 >> 24);
		}

		/// <summary>
		/// Sets the element whose 16-bit index is in A1 as current in the block at 0x800F153C,
		/// using A0 as the second argument to func_80074C14. Then it records whether and where that
		/// element appears in the two tables following the block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80074458(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 0x38;
			a.WriteU32(c.SP + 0x00000028, c.S2);
			c.S2 = c.A0;
			c.V1 = 0x800F0000; // 2148466688
			a.WriteU32(c.SP + 0x0000002C, c.S3);
			c.S3 = c.V1 + 0x0000153C;
			a.WriteU32(c.SP + 0x00000020, c.S0);
			c.S0 = c.A1;
			a.WriteU32(c.SP + 0x00000034, c.RA);
			a.WriteU32(c.SP + 0x00000030, c.S4);
			a.WriteU32(c.SP + 0x00000024, c.S1);
			c.A0 = a.ReadU32(c.S3 + 0x00000008);
			// The old current element at block+0x3C is copied to +0x40 before it is replaced.
			c.V0 = a.ReadU32(c.S3 + 0x0000003C);
			c.A1 = 0x800F0000; // 2148466688
			a.WriteU32(c.S3 + 0x00000040, c.V0);
			c.V0 = a.ReadU8(c.A0 + 0x00000000);
			c.V1 = a.ReadU32(c.V1 + 0x0000153C);
			c.S1 = a.ReadU32(c.A1 + 0xFFFFEE7C);
			c.V0 = c.V0 >> 1;
			// S4 = 1 when the word at block+0 is below half the first byte of the object at
			// block+8 (unsigned). S4 later decides which table's match is kept.
			c.S4 = (uint)(c.V1 < c.V0 ? 1 : 0);
			c.RA = 0x800744AC;
			func_80074098(c,m);
			// A1 is parked in S0 before the call because argument registers do not survive it.
			// Only its low 16 bits are used as the element index.
			c.S0 = c.S0 & 0xFFFF;
			c.V0 = c.S0 << 1;
			c.V0 = c.V0 + c.S0;
			c.V0 = c.V0 << 2;
			c.A1 = c.S2;
			c.V1 = a.ReadU32(c.S1 + 0x00000060);
			c.A2 = c.SP + 0x00000010;
			c.V1 = a.ReadU32(c.V1 + 0x0000000C);
			c.A3 = c.SP + 0x00000018;
			c.S0 = c.V1 + c.V0;
			c.A0 = c.S0;
			c.RA = 0x800744DC;
			// func_80074C14 gets the element, the caller's A0 and two stack out-slots. Only the
			// word at SP+0x10 is kept, in block+0x44.
			func_80074C14(c,m);
			a.WriteU32(c.S3 + 0x0000003C, c.S0);
			c.V1 = a.ReadU32(c.SP + 0x00000010);
			c.A0 = a.ReadU32(c.S3 + 0x00000008);
			c.V0 = 1;
			// block+0x50 starts at 1. It is cleared when the element equals the pointer at
			// block+8, which skips both table scans. It is also cleared when either table matches.
			a.WriteU32(c.S3 + 0x00000050, c.V0);
			a.WriteU32(c.S3 + 0x00000044, c.V1);
			if(c.S0 != c.A0) goto L_8007451C;
			a.WriteU32(c.S3 + 0x00000050, 0);
			goto L_800745C0;
		L_8007450C:
			Interrupts.Poll(c,m);
			c.T0 = 1;
			c.V0 = c.T0;
			a.WriteU32(c.V1 + 0x00000048, c.T0);
			a.WriteU32(c.V1 + 0x0000004C, c.A1);
			a.WriteU32(c.V1 + 0x00000050, 0);
			goto L_80074554;
		L_8007451C:
			c.T0 = 0;
			c.V0 = 0x800F0000; // 2148466688
			c.V0 = c.V0 + 0x000015B8;
			c.A2 = a.ReadU32(c.V0 + 0x00000004);
			c.A1 = c.T0;
			if(c.A2 == 0) goto L_80074554;
			c.V1 = c.S3;
			c.A0 = c.S0;
			c.A3 = c.A2;
			c.A2 = c.V0;
		L_80074550:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU32(c.A2 + 0x00000008);
			if(c.A0 == c.V0) goto L_8007450C;
			c.A1 = c.A1 + 1;
			c.V0 = (uint)(c.A1 < c.A3 ? 1 : 0);
			c.A2 = c.A2 + 0x00000008;
			if(c.V0 != 0) goto L_80074550;
		L_80074554:
			c.V0 = 0x800F0000; // 2148466688
			c.T1 = c.V0 + 0x000015B8;
			c.V1 = a.ReadU32(c.T1 + 0x00000048);
			c.A1 = 0;
			if(c.V1 == 0) goto L_800745C0;
			c.V0 = 0x800F0000; // 2148466688
			c.A0 = c.V0 + 0x0000153C;
			c.A3 = a.ReadU32(c.A0 + 0x0000003C);
			c.T2 = 1;
			c.A2 = c.V1;
			c.V1 = c.T1;
		L_80074590:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU32(c.V1 + 0x0000004C);
			if(c.A3 != c.V0) goto L_800745B0;
			if(c.T0 != c.T2) goto L_800745B8;
			if(c.S4 != c.T0) goto L_800745B8;
		L_800745B0:
			c.A1 = c.A1 + 1;
			c.V0 = (uint)(c.A1 < c.A2 ? 1 : 0);
			c.V1 = c.V1 + 0x00000008;
			if(c.V0 != 0) goto L_80074590;
			goto L_800745C0;
		L_800745B8:
			a.WriteU32(c.A0 + 0x00000048, 0);
			a.WriteU32(c.A0 + 0x0000004C, c.A1);
			a.WriteU32(c.A0 + 0x00000050, 0);
		L_800745C0:
			c.RA = a.ReadU32(c.SP + 0x00000034);
			c.S4 = a.ReadU32(c.SP + 0x00000030);
			c.S3 = a.ReadU32(c.SP + 0x0000002C);
			c.S2 = a.ReadU32(c.SP + 0x00000028);
			c.S1 = a.ReadU32(c.SP + 0x00000024);
			c.S0 = a.ReadU32(c.SP + 0x00000020);
			c.SP = c.SP + 0x38;
			return;
		}

		/// <summary>
		/// Chooses, among elements in up to four grid cells around the position at A0 (words +0 and
		/// +8), the one with the lowest func_80074C14 score. It then updates the block at
		/// 0x800F153C the same way func_80074458 does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800745F4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 0x78;
			a.WriteU32(c.SP + 0x00000070, c.FP);
			c.FP = c.A0;
			c.V0 = 0x800F0000; // 2148466688
			c.V0 = c.V0 + 0x0000153C;
			a.WriteU32(c.SP + 0x00000074, c.RA);
			a.WriteU32(c.SP + 0x0000006C, c.S7);
			a.WriteU32(c.SP + 0x00000068, c.S6);
			a.WriteU32(c.SP + 0x00000064, c.S5);
			a.WriteU32(c.SP + 0x00000060, c.S4);
			a.WriteU32(c.SP + 0x0000005C, c.S3);
			a.WriteU32(c.SP + 0x00000058, c.S2);
			a.WriteU32(c.SP + 0x00000054, c.S1);
			a.WriteU32(c.SP + 0x00000050, c.S0);
			c.V1 = a.ReadU32(c.V0 + 0x0000003C);
			c.T0 = 0x00008000; // 32768
			a.WriteU32(c.V0 + 0x00000040, c.V1);
			c.V0 = 0x800F0000; // 2148466688
			c.S7 = a.ReadU32(c.V0 + 0xFFFFEE7C);
			c.V1 = a.ReadU32(c.FP + 0x00000000);
			c.V0 = a.ReadU32(c.S7 + 0x0000004C);
			// The column is (x + 0x8000) arithmetically shifted right by the grid's byte +0xC. The
			// cell origin is column times the u16 at +0xA, minus 0x8000. For example, with shift
			// 10, size 1024 and x = 0x100: the column is 32, the origin is 0 and the offset is
			// 256, which is below 512, so x is in the lower half.
			c.A0 = c.V1 + c.T0;
			c.A1 = a.ReadU8(c.V0 + 0x0000000C);
			c.A2 = a.ReadU16(c.V0 + 0x0000000A);
			c.A0 = (uint)((int)c.A0 >> ((int)c.A1 & 0x1F));
			long HILO_2 = (long)(int)c.A0 * (long)(int)c.A2;
			c.LO = (uint)(HILO_2 >> 00);
			c.HI = (uint)(HILO_2 >> 32);
			c.A3 = a.ReadU32(c.FP + 0x00000008);
			c.V0 = c.A3 + c.T0;
			c.T2 = (uint)((int)c.V0 >> ((int)c.A1 & 0x1F));
			c.A1 = c.A2 >> 1;
			c.T4 = c.LO;
			c.V0 = c.T4 - c.T0;
			c.V1 = c.V1 - c.V0;
			// Unsigned compares of the x and z offsets against half the cell size give four cases.
			// Each case selects one of four 8-byte tables of signed byte pairs, located at
			// 0x800E0000 minus 10444, 10452, 10460 or 10468.
			c.V1 = (uint)(c.V1 < c.A1 ? 1 : 0);
			if(c.V1 != 0) goto L_800746CC;
			long HILO_3 = (long)(int)c.T2 * (long)(int)c.A2;
			c.LO = (uint)(HILO_3 >> 00);
			c.HI = (uint)(HILO_3 >> 32);
			c.T4 = c.LO;
			c.V0 = c.T4 - c.T0;
			c.V0 = c.A3 - c.V0;
			c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
			if(c.V0 == 0) goto L_80074714;
			c.V0 = 0x800E0000; // 2148401152
			c.T1 = c.V0 - 10444;
			goto L_80074718;
		L_800746CC:
			long HILO_4 = (long)(int)c.T2 * (long)(int)c.A2;
			c.LO = (uint)(HILO_4 >> 00);
			c.HI = (uint)(HILO_4 >> 32);
			c.T4 = c.LO;
			c.V0 = c.T4 - c.T0;
			c.V0 = c.A3 - c.V0;
			c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
			if(c.V0 == 0) goto L_800746F4;
			c.V0 = 0x800E0000; // 2148401152
			c.T1 = c.V0 - 10452;
			goto L_80074718;
		L_800746F4:
			c.V0 = 0x800E0000; // 2148401152
			c.T1 = c.V0 - 10468;
			goto L_80074718;
		L_80074714:
			c.V0 = 0x800E0000; // 2148401152
			c.T1 = c.V0 - 10460;
		L_80074718:
			c.S4 = 0;
			c.S2 = c.S4;
			c.T3 = 0x0000FFFF; // 65535
			c.T0 = c.SP + 0x00000030;
			c.V1 = c.T1 + c.S2;
		L_80074730:
			Interrupts.Poll(c,m);
			c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 0x00000000);
			c.A1 = a.ReadU32(c.S7 + 0x0000004C);
			c.A3 = c.A0 + c.V0;
			c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 0x00000001);
			c.A2 = a.ReadU8(c.A1 + 0x00000008);
			c.V1 = c.T2 + c.V0;
			c.V0 = (uint)(c.A3 < c.A2 ? 1 : 0);
			if(c.V0 == 0) goto L_80074814;
			c.V0 = a.ReadU8(c.A1 + 0x00000009);
			c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
			if(c.V0 != 0) goto L_80074810;
			long HILO_5 = (long)(int)c.V1 * (long)(int)c.A2;
			c.LO = (uint)(HILO_5 >> 00);
			c.HI = (uint)(HILO_5 >> 32);
			goto L_80074814;
		L_80074810:
			long HILO_6 = (long)(int)c.V1 * (long)(int)c.A2;
			c.LO = (uint)(HILO_6 >> 00);
			c.HI = (uint)(HILO_6 >> 32);
			c.V1 = a.ReadU32(c.A1 + 0x00000010);
			c.T4 = c.LO;
			c.V0 = c.A3 + c.T4;
			c.V0 = c.V0 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = a.ReadU16(c.V0 + 0x00000000);
			if(c.V0 == c.T3) goto L_80074814;
			a.WriteU16(c.T0 + 0x00000000, (ushort)c.V0);
			c.T0 = c.T0 + 0x00000002;
			c.S4 = c.S4 + 1;
		L_80074814:
			c.S2 = c.S2 + 2;
			c.V0 = (uint)(c.S2 < 0x00000008 ? 1 : 0);
			if(c.V0 == 0) goto L_8007487C;
			c.V1 = c.T1 + c.S2;
			goto L_80074730;
		L_8007487C:
			c.V1 = c.T1 + c.S2;
			c.V1 = 0x800F0000; // 2148466688
			c.S0 = c.V1 + 0x0000153C;
			c.A0 = a.ReadU32(c.S0 + 0x00000008);
			c.V0 = a.ReadU8(c.A0 + 0x00000000);
			c.V1 = a.ReadU32(c.V1 + 0x0000153C);
			c.V0 = c.V0 >> 1;
			// The same S4 flag as in func_80074458 is kept at SP+0x48, because S4 now holds the
			// cell count.
			c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
			a.WriteU32(c.SP + 0x00000048, c.V1);
			c.RA = 0x80074790;
			func_80074098(c,m);
			c.V0 = a.ReadU32(c.S7 + 0x00000060);
			c.S2 = 0;
			c.S5 = a.ReadU32(c.V0 + 0x0000000C);
			// The best key (SP+0x18, SP+0x1C) starts at 0xFFFFFFFF, so any first score that is not
			// all ones wins.
			c.V0 = 0xFFFFFFFF; // -1
			a.WriteU32(c.SP + 0x00000018, c.V0);
			a.WriteU32(c.SP + 0x0000001C, c.V0);
			if(c.S4 == 0) goto L_80074A38;
			c.S6 = c.S0;
			c.V0 = c.S2 << 1;
		L_8007493C:
			Interrupts.Poll(c,m);
			c.V0 = c.SP + c.V0;
			c.A0 = a.ReadU16(c.V0 + 0x00000030);
			c.V1 = a.ReadU32(c.S7 + 0x0000004C);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V1 = a.ReadU32(c.V1 + 0x00000014);
			c.V0 = c.V0 << 3;
			// Cell records are 24 bytes, starting at the grid's +0x14. Byte +0xD is the element
			// count, and word +8 points to the element index bytes.
			c.S3 = c.V1 + c.V0;
			c.V0 = a.ReadU8(c.S3 + 0x0000000D);
			c.S0 = 0;
			if(c.V0 == 0) goto L_80074994;
		L_80074948:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU32(c.S3 + 0x00000008);
			c.V0 = c.V0 + c.S0;
			c.V1 = a.ReadU8(c.V0 + 0x00000000);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.S1 = c.S5 + c.V0;
			// Elements with bit 0x20 in byte 5 are never scored.
			c.V0 = a.ReadU8(c.S1 + 0x00000005);
			c.V0 = c.V0 & 0x00000020;
			c.A0 = c.S1;
			if(c.V0 != 0) goto L_80074968;
			c.A1 = c.FP;
			c.A2 = c.SP + 0x00000020;
			c.A3 = c.SP + 0x00000028;
			c.RA = 0x8007482C;
			func_80074C14(c,m);
			c.A1 = a.ReadU32(c.SP + 0x00000028);
			c.V1 = a.ReadU32(c.SP + 0x00000018);
			// The out pair (SP+0x28, SP+0x2C) is compared with the best as an unsigned two-word
			// key. Only a strictly smaller key replaces it, so on ties the first element tested is
			// kept.
			c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
			if(c.V0 != 0) goto L_800749BC;
			if(c.A1 != c.V1) goto L_80074968;
			c.V0 = a.ReadU32(c.SP + 0x0000002C);
			c.V1 = a.ReadU32(c.SP + 0x0000001C);
			c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
			if(c.V0 == 0) goto L_80074968;
		L_800749BC:
			c.V0 = a.ReadU32(c.SP + 0x0000002C);
			c.V1 = a.ReadU32(c.SP + 0x00000020);
			c.A0 = a.ReadU32(c.SP + 0x00000024);
			a.WriteU32(c.SP + 0x00000018, c.A1);
			a.WriteU32(c.S6 + 0x0000003C, c.S1);
			a.WriteU32(c.SP + 0x0000001C, c.V0);
			a.WriteU32(c.SP + 0x00000010, c.V1);
			a.WriteU32(c.SP + 0x00000014, c.A0);
			a.WriteU32(c.S6 + 0x00000044, c.V1);
		L_80074968:
			c.V0 = a.ReadU8(c.S3 + 0x0000000D);
			c.S0 = c.S0 + 1;
			c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
			if(c.V0 != 0) goto L_80074948;
		L_80074994:
			c.S2 = c.S2 + 1;
			c.V0 = (uint)(c.S2 < c.S4 ? 1 : 0);
			if(c.V0 == 0) goto L_8007497C;
			c.V0 = c.S2 << 1;
			goto L_8007493C;
		L_8007497C:
			c.V0 = c.S2 << 1;
		L_80074A38:
			c.V0 = 0x800F0000; // 2148466688
			c.A0 = c.V0 + 0x0000153C;
			c.A1 = a.ReadU32(c.A0 + 0x0000003C);
			c.V1 = a.ReadU32(c.A0 + 0x00000008);
			c.V0 = 1;
			a.WriteU32(c.A0 + 0x00000050, c.V0);
			if(c.A1 != c.V1) goto L_80074AB4;
			a.WriteU32(c.A0 + 0x00000050, 0);
			goto L_80074B10;
		L_80074A94:
			Interrupts.Poll(c,m);
			c.A2 = 1;
			c.V0 = c.A2;
			a.WriteU32(c.A3 + 0x00000048, c.A2);
			a.WriteU32(c.A3 + 0x0000004C, c.S0);
			a.WriteU32(c.A3 + 0x00000050, 0);
			goto L_80074AD4;
		L_80074AB4:
			c.A2 = 0;
			c.V0 = 0x800F0000; // 2148466688
			c.V0 = c.V0 + 0x000015B8;
			c.V1 = a.ReadU32(c.V0 + 0x00000004);
			c.S0 = c.A2;
			if(c.V1 == 0) goto L_80074AD4;
			c.A3 = c.A0;
			c.A0 = c.V1;
			c.V1 = c.V0;
		L_80074AB0:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU32(c.V1 + 0x00000008);
			if(c.A1 == c.V0) goto L_80074A94;
			c.S0 = c.S0 + 1;
			c.V0 = (uint)(c.S0 < c.A0 ? 1 : 0);
			c.V1 = c.V1 + 0x00000008;
			if(c.V0 != 0) goto L_80074AB0;
		L_80074AD4:
			c.V0 = 0x800F0000; // 2148466688
			c.T0 = c.V0 + 0x000015B8;
			c.V1 = a.ReadU32(c.T0 + 0x00000048);
			c.S0 = 0;
			if(c.V1 == 0) goto L_80074B10;
			c.V0 = 0x800F0000; // 2148466688
			c.A0 = c.V0 + 0x0000153C;
			c.A3 = a.ReadU32(c.A0 + 0x0000003C);
			c.T1 = 1;
			c.A1 = c.V1;
			c.V1 = c.T0;
		L_80074B08:
			Interrupts.Poll(c,m);
			c.V0 = a.ReadU32(c.V1 + 0x0000004C);
			if(c.A3 != c.V0) goto L_80074B3C;
			if(c.A2 != c.T1) goto L_80074B28;
			c.T4 = a.ReadU32(c.SP + 0x00000048);
			if(c.T4 == c.A2) goto L_80074B3C;
		L_80074B28:
			a.WriteU32(c.A0 + 0x00000048, 0);
			a.WriteU32(c.A0 + 0x0000004C, c.S0);
			a.WriteU32(c.A0 + 0x00000050, 0);
			goto L_80074B10;
		L_80074B3C:
			c.S0 = c.S0 + 1;
			c.V0 = (uint)(c.S0 < c.A1 ? 1 : 0);
			c.V1 = c.V1 + 0x00000008;
			if(c.V0 != 0) goto L_80074B08;
		L_80074B10:
			c.RA = a.ReadU32(c.SP + 0x00000074);
			c.FP = a.ReadU32(c.SP + 0x00000070);
			c.S7 = a.ReadU32(c.SP + 0x0000006C);
			c.S6 = a.ReadU32(c.SP + 0x00000068);
			c.S5 = a.ReadU32(c.SP + 0x00000064);
			c.S4 = a.ReadU32(c.SP + 0x00000060);
			c.S3 = a.ReadU32(c.SP + 0x0000005C);
			c.S2 = a.ReadU32(c.SP + 0x00000058);
			c.S1 = a.ReadU32(c.SP + 0x00000054);
			c.S0 = a.ReadU32(c.SP + 0x00000050);
			c.SP = c.SP + 0x78;
			return;
		}
    };
};
