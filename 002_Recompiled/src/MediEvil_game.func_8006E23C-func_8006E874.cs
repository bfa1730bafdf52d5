/*
 * Most routines here either step one value kept in emulated memory or publish its current value.
 * The step routines toggle one bit of the flag word at 2148466688 − 4532 (called base below),
 * cycle the halfword 18 bytes past that word through 0..2, or move the bytes at GP+1844, GP+1828
 * and GP+1840 around a ring. Others move the word at offset 4 of the block addressed by GP+1384 by
 * 10, and some then call other routines with fixed arguments. The publish routines copy a current
 * value into the word at GP+1564, or store an address picked by a flag bit into the word at
 * GP+1572, so a read reflects the last step. Routines that call out reserve a stack frame, save RA
 * in it, set RA to the return address before each call, and restore both afterwards.
 */
using Hexa.NET.ImGui;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.Marshalling;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using System;
using static ZalriVel.Runtime.Memory.PSMemory;
using static ZalriVel.Runtime.Runtime;

namespace Recompiled {
	public static partial class MediEvil_game {

		/// <summary>
		/// Adds one to the halfword at offset 18 of the flag word's block and keeps it in 0..2 by
		/// taking it modulo 3, then calls func_80022B5C.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E23C(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.SP = ctx.SP - 24u;
			ctx.A1 = 2148466688u - 4532u;
			psMem.WriteU32(ctx.SP + 16u, ctx.RA);
			ctx.V0 = psMem.ReadU16(ctx.A1 + 18u);
			ctx.V0 = ctx.V0 + 1u;
			// This store is replaced at the end by the remainder; a halfword of 65535 becomes 0
			// after the mask below.
			psMem.WriteU16(ctx.A1 + 18u, (ushort)ctx.V0);
			ctx.A0 = ctx.V0 & 65535u;
			// Taking the high word of A0 × 0xAAAAAAAB and shifting it right by 1 gives A0 / 3. For
			// example, A0 = 5 gives HI = 3 and a quotient of 1, so 5 − 3 leaves a remainder of 2.
			ctx.V0 = 2863267840u | 43691u;
			ulong product = (ulong)ctx.A0 * (ulong)ctx.V0;
			ctx.LO = (uint)product;
			ctx.HI = (uint)(product >> 32);
			ctx.A2 = ctx.HI;
			ctx.V1 = ctx.A2 >> 1;
			ctx.V0 = (ctx.V1 << 1) + ctx.V1;
			ctx.A0 = ctx.A0 - ctx.V0;
			psMem.WriteU16(ctx.A1 + 18u, (ushort)ctx.A0);
			ctx.RA = 2147934856u;
			func_80022B5C(ctx, mem);
			ctx.RA = psMem.ReadU32(ctx.SP + 16u);
			ctx.SP = ctx.SP + 24u;
		}

		/// <summary>
		/// Base − 4514 is offset 18 of the flag word's block, so GP+1564 receives the 0..2 counter
		/// plus one, which is 1..3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E298(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU16(2148466688u - 4514u);
			ctx.V0 = ctx.V0 + 1u;
			psMem.WriteU32(ctx.GP + 1564u, ctx.V0);
		}

		/// <summary>
		/// Toggles bit 0 of the flag word, then calls func_80066E28 with A0 = 57, A1–A3 = 0 and a
		/// zero in the stack argument slot at SP+16.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E2B4(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.SP = ctx.SP - 32u;
			ctx.V1 = 2148466688u;
			ctx.A0 = 57u;
			ctx.A1 = 0u;
			ctx.A2 = 0u;
			ctx.A3 = 0u;
			ctx.V0 = psMem.ReadU32(ctx.V1 - 4532u);
			psMem.WriteU32(ctx.SP + 24u, ctx.RA);
			psMem.WriteU32(ctx.SP + 16u, 0u);
			ctx.V0 = ctx.V0 ^ 1u;
			// The toggled word is back in memory before the callee runs.
			psMem.WriteU32(ctx.V1 - 4532u, ctx.V0);
			ctx.RA = 2147934948u;
			func_80066E28(ctx, mem);
			ctx.RA = psMem.ReadU32(ctx.SP + 24u);
			ctx.SP = ctx.SP + 32u;
		}

		/// <summary>
		/// Stores base − 10240 into GP+1572 only when bit 0 of the flag word is clear and bit 5 of
		/// the word at base − 4572 is set. In every other case it stores base − 10244.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E2F4(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			bool useAlternate = false;
			ctx.V0 = psMem.ReadU32(2148466688u - 4532u) & 1u;
			if (ctx.V0 == 0u) {
				ctx.V0 = psMem.ReadU32(2148466688u - 4572u) & 32u;
				useAlternate = ctx.V0 != 0u;
			}
			ctx.V0 = 2148466688u - (useAlternate ? 10240u : 10244u);
			psMem.WriteU32(ctx.GP + 1572u, ctx.V0);
		}

		/// <summary>
		/// Toggles bit 2 of the flag word. Only if bit 6 of the halfword at base + 6428 is set does
		/// it call func_80066E28(57, 0, 0, 0) with a zero stack argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E340(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.A0 = 2148466688u;
			ctx.V1 = 2148466688u;
			ctx.V0 = psMem.ReadU32(ctx.A0 - 4532u);
			ctx.V1 = psMem.ReadU16(ctx.V1 + 6428u);
			ctx.SP = ctx.SP - 32u;
			psMem.WriteU32(ctx.SP + 24u, ctx.RA);
			ctx.V0 = ctx.V0 ^ 4u;
			ctx.V1 = ctx.V1 & 64u;
			// The toggle is stored whether or not the call happens, and the bit-6 test reads a
			// different address.
			psMem.WriteU32(ctx.A0 - 4532u, ctx.V0);
			if (ctx.V1 != 0u) {
				psMem.WriteU32(ctx.SP + 16u, 0u);
				ctx.A0 = 57u;
				ctx.A1 = 0u;
				ctx.A2 = 0u;
				ctx.A3 = 0u;
				ctx.RA = 2147935104u;
				func_80066E28(ctx, mem);
			}
			ctx.RA = psMem.ReadU32(ctx.SP + 24u);
			ctx.SP = ctx.SP + 32u;
		}

		/// <summary>
		/// Works like func_8006E2F4 but for bit 2: base − 10240 is chosen only when bit 2 is clear
		/// and bit 6 of the halfword at base + 6428 is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E390(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			bool useAlternate = false;
			ctx.V0 = psMem.ReadU32(2148466688u - 4532u) & 4u;
			if (ctx.V0 == 0u) {
				ctx.V0 = psMem.ReadU16(2148466688u + 6428u) & 64u;
				useAlternate = ctx.V0 != 0u;
			}
			ctx.V0 = 2148466688u - (useAlternate ? 10240u : 10244u);
			psMem.WriteU32(ctx.GP + 1572u, ctx.V0);
		}

		/// <summary>
		/// Toggles bit 1 of the flag word, then calls func_80068740 and afterwards
		/// func_80066E28(57, 0, 0, 0) with a zero stack argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E3DC(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V1 = 2148466688u;
			ctx.V0 = psMem.ReadU32(ctx.V1 - 4532u);
			ctx.SP = ctx.SP - 32u;
			psMem.WriteU32(ctx.SP + 24u, ctx.RA);
			ctx.V0 = ctx.V0 ^ 2u;
			psMem.WriteU32(ctx.V1 - 4532u, ctx.V0);
			ctx.RA = 2147935224u;
			func_80068740(ctx, mem);
			ctx.A0 = 57u;
			ctx.A1 = 0u;
			ctx.A2 = 0u;
			ctx.A3 = 0u;
			psMem.WriteU32(ctx.SP + 16u, 0u);
			ctx.RA = 2147935248u;
			func_80066E28(ctx, mem);
			ctx.RA = psMem.ReadU32(ctx.SP + 24u);
			ctx.SP = ctx.SP + 32u;
		}

		/// <summary>
		/// Stores base − 10236 into GP+1572 when bit 1 of the flag word is set, and base − 10228
		/// when it is clear.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E420(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU32(2148466688u - 4532u) & 2u;
			if (ctx.V0 == 0u) {
				ctx.V0 = 2148466688u - 10228u;
			} else {
				ctx.V0 = 2148466688u - 10236u;
			}
			psMem.WriteU32(ctx.GP + 1572u, ctx.V0);
		}

		/// <summary>
		/// Calls func_8006CF74 with (11, 0) and then (5, 0), passes the byte at GP+1844 to
		/// func_8006D9BC, and sets bit 7 of the word at GP+1740.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E454(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.SP = ctx.SP - 24u;
			psMem.WriteU32(ctx.SP + 16u, ctx.RA);
			ctx.A0 = 11u;
			ctx.A1 = 0u;
			ctx.RA = 2147935336u;
			func_8006CF74(ctx, mem);
			ctx.A0 = 5u;
			ctx.A1 = 0u;
			ctx.RA = 2147935348u;
			func_8006CF74(ctx, mem);
			ctx.A0 = psMem.ReadU8(ctx.GP + 1844u);
			ctx.RA = 2147935360u;
			func_8006D9BC(ctx, mem);
			ctx.V0 = psMem.ReadU32(ctx.GP + 1740u) | 128u;
			psMem.WriteU32(ctx.GP + 1740u, ctx.V0);
			ctx.A0 = 2148466688u - 4508u;
			// The halfword at offset 152 of the block at base − 4508 is read sign-extended, so
			// only 0xFFFF equals uint.MaxValue. In that case the halfword at offset 156 is copied
			// in first.
			ctx.V1 = (uint)(short)psMem.ReadU16(ctx.A0 + 152u);
			ctx.V0 = uint.MaxValue;
			if (ctx.V1 == ctx.V0) {
				ctx.V0 = psMem.ReadU16(ctx.A0 + 156u);
				psMem.WriteU16(ctx.A0 + 152u, (ushort)ctx.V0);
			}
			// Bit 15 is then set on whatever offset 152 holds, including a copied value; for
			// example, 0x0003 becomes 0x8003.
			ctx.V0 = psMem.ReadU16(ctx.A0 + 152u) | 32768u;
			psMem.WriteU16(ctx.A0 + 152u, (ushort)ctx.V0);
			ctx.RA = psMem.ReadU32(ctx.SP + 16u);
			ctx.SP = ctx.SP + 24u;
		}

		/// <summary>
		/// Steps the byte at GP+1844 down, wrapping 0 to 37, so together with func_8006E4F4 it
		/// cycles through 0..37.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E4D4(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1844u);
			ctx.V0 = ctx.V0 != 0u ? ctx.V0 - 1u : 37u;
			psMem.WriteU8(ctx.GP + 1844u, (byte)ctx.V0);
		}

		/// <summary>
		/// Steps the same byte up and reduces it modulo 38, so 37 wraps to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E4F4(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V1 = 1808400384u | 6899u;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1844u);
			ctx.V0 = ctx.V0 + 1u;
			psMem.WriteU8(ctx.GP + 1844u, (byte)ctx.V0);
			ctx.A0 = ctx.V0 & 255u;
			ctx.V0 = ctx.A0 >> 1;
			// The high word of (A0 >> 1) × 0x6BCA1AF3, shifted right by 3, is A0 / 38 for byte
			// values. For example, A0 = 38 gives 19 × 0x6BCA1AF3 with a high word of 8, so the
			// quotient is 1.
			ulong product = (ulong)ctx.V0 * (ulong)ctx.V1;
			ctx.LO = (uint)product;
			ctx.HI = (uint)(product >> 32);
			ctx.A1 = ctx.HI;
			ctx.V1 = ctx.A1 >> 3;
			// This builds 38 × q as 5q and then (20q − q) × 2. Subtracting it leaves A0 mod 38, so
			// 38 becomes 0 and 6 stays 6.
			ctx.V0 = (ctx.V1 << 2) + ctx.V1;
			ctx.V0 = ((ctx.V0 << 2) - ctx.V1) << 1;
			ctx.A0 = ctx.A0 - ctx.V0;
			psMem.WriteU8(ctx.GP + 1844u, (byte)ctx.A0);
		}

		/// <summary>
		/// Reads a pointer from offset 24 of the block addressed by GP+1552 and stores it in a
		/// local at SP+16 and in GP+1572. It then calls func_8005C5D8 with the local's address, the
		/// byte at GP+1844 and 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E540(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.SP = ctx.SP - 32u;
			ctx.V0 = psMem.ReadU32(ctx.GP + 1552u);
			ctx.A1 = psMem.ReadU8(ctx.GP + 1844u);
			// A0 is the local's address, so the callee can replace the pointer held there.
			ctx.A0 = ctx.SP + 16u;
			psMem.WriteU32(ctx.SP + 24u, ctx.RA);
			ctx.V0 = psMem.ReadU32(ctx.V0 + 24u);
			psMem.WriteU32(ctx.SP + 16u, ctx.V0);
			psMem.WriteU32(ctx.GP + 1572u, ctx.V0);
			ctx.A2 = 2u;
			ctx.RA = 2147935596u;
			func_8005C5D8(ctx, mem);
			// The local is read again after the call and a zero byte is written where it now
			// points. GP+1572 keeps the value from before the call.
			ctx.V0 = psMem.ReadU32(ctx.SP + 16u);
			psMem.WriteU8(ctx.V0, (byte)0);
			ctx.RA = psMem.ReadU32(ctx.SP + 24u);
			ctx.SP = ctx.SP + 32u;
		}

		/// <summary>
		/// Runs the same sequence as func_8006E454, except that the byte at GP+1828 goes to
		/// func_8006DA8C.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E588(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.SP = ctx.SP - 24u;
			psMem.WriteU32(ctx.SP + 16u, ctx.RA);
			ctx.A0 = 11u;
			ctx.A1 = 0u;
			ctx.RA = 2147935644u;
			func_8006CF74(ctx, mem);
			ctx.A0 = 5u;
			ctx.A1 = 0u;
			ctx.RA = 2147935656u;
			func_8006CF74(ctx, mem);
			ctx.A0 = psMem.ReadU8(ctx.GP + 1828u);
			ctx.RA = 2147935668u;
			func_8006DA8C(ctx, mem);
			ctx.V0 = psMem.ReadU32(ctx.GP + 1740u) | 128u;
			psMem.WriteU32(ctx.GP + 1740u, ctx.V0);
			ctx.A0 = 2148466688u - 4508u;
			ctx.V1 = (uint)(short)psMem.ReadU16(ctx.A0 + 152u);
			ctx.V0 = uint.MaxValue;
			if (ctx.V1 == ctx.V0) {
				ctx.V0 = psMem.ReadU16(ctx.A0 + 156u);
				psMem.WriteU16(ctx.A0 + 152u, (ushort)ctx.V0);
			}
			ctx.V0 = psMem.ReadU16(ctx.A0 + 152u) | 32768u;
			psMem.WriteU16(ctx.A0 + 152u, (ushort)ctx.V0);
			ctx.RA = psMem.ReadU32(ctx.SP + 16u);
			ctx.SP = ctx.SP + 24u;
		}

		/// <summary>
		/// Steps the byte at GP+1828 down, wrapping 0 to 155, so together with func_8006E628 it
		/// cycles through 0..155.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E608(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1828u);
			ctx.V0 = ctx.V0 != 0u ? ctx.V0 - 1u : 155u;
			psMem.WriteU8(ctx.GP + 1828u, (byte)ctx.V0);
		}

		/// <summary>
		/// Steps the same byte up and reduces it modulo 156.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E628(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V1 = 881000448u | 18485u;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1828u);
			ctx.V0 = ctx.V0 + 1u;
			psMem.WriteU8(ctx.GP + 1828u, (byte)ctx.V0);
			ctx.A0 = ctx.V0 & 255u;
			ctx.V0 = ctx.A0 >> 2;
			// (A0 >> 2) × 0x34834835, with the high word shifted right by 3, is A0 / 156 for byte
			// values. For example, A0 = 156 gives 39 × 0x34834835 with a high word of 8, so the
			// quotient is 1.
			ulong product = (ulong)ctx.V0 * (ulong)ctx.V1;
			ctx.LO = (uint)product;
			ctx.HI = (uint)(product >> 32);
			ctx.A1 = ctx.HI;
			ctx.V1 = ctx.A1 >> 3;
			// This builds 156 × q as (40q − q) × 4, so 156 wraps to 0.
			ctx.V0 = (ctx.V1 << 2) + ctx.V1;
			ctx.V0 = ((ctx.V0 << 3) - ctx.V1) << 2;
			ctx.A0 = ctx.A0 - ctx.V0;
			psMem.WriteU8(ctx.GP + 1828u, (byte)ctx.A0);
		}

		/// <summary>
		/// Copies the byte at GP+1828 into GP+1564 unchanged, whereas func_8006E298 adds one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E674(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1828u);
			psMem.WriteU32(ctx.GP + 1564u, ctx.V0);
		}

		/// <summary>
		/// Acts only when the byte at GP+1840 is below the word at GP+1652 (signed compare). It
		/// passes the word at GP+540 and 1 to func_8006820C, then calls func_80066E28 with that
		/// byte, 32, 0, 0 and 80 on the stack, and stores its V0 into GP+540.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E688(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1840u);
			ctx.V1 = psMem.ReadU32(ctx.GP + 1652u);
			ctx.SP = ctx.SP - 32u;
			ctx.V0 = (uint)((int)ctx.V0 < (int)ctx.V1 ? 1 : 0);
			psMem.WriteU32(ctx.SP + 24u, ctx.RA);
			if (ctx.V0 != 0u) {
				ctx.A0 = psMem.ReadU32(ctx.GP + 540u);
				ctx.A1 = 1u;
				ctx.RA = 2147935916u;
				func_8006820C(ctx, mem);
				ctx.A1 = 32u;
				// Here V0 = 80 is only the stack argument; GP+540 receives the V0 that
				// func_80066E28 leaves.
				ctx.V0 = 80u;
				ctx.A2 = 0u;
				ctx.A0 = psMem.ReadU8(ctx.GP + 1840u);
				ctx.A3 = 0u;
				psMem.WriteU32(ctx.SP + 16u, ctx.V0);
				ctx.RA = 2147935944u;
				func_80066E28(ctx, mem);
				psMem.WriteU32(ctx.GP + 540u, ctx.V0);
			}
			ctx.RA = psMem.ReadU32(ctx.SP + 24u);
			ctx.SP = ctx.SP + 32u;
		}

		/// <summary>
		/// Steps the byte at GP+1840 down; from 0 it wraps to the byte at GP+1652 minus one, so a
		/// count of 4 gives 3 and a zero count stores 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E6DC(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1840u);
			if (ctx.V0 != 0u) {
				ctx.V0 = ctx.V0 - 1u;
			} else {
				ctx.V0 = psMem.ReadU8(ctx.GP + 1652u);
				ctx.V0 = ctx.V0 - 1u;
			}
			psMem.WriteU8(ctx.GP + 1840u, (byte)ctx.V0);
		}

		/// <summary>
		/// Steps the byte at GP+1840 up and stores the remainder after dividing it by the word at
		/// GP+1652. For example, 3 + 1 = 4 with a count of 4 gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E704(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1840u);
			ctx.V1 = psMem.ReadU32(ctx.GP + 1652u);
			ctx.V0 = ctx.V0 + 1u;
			psMem.WriteU8(ctx.GP + 1840u, (byte)ctx.V0);
			ctx.V0 = ctx.V0 & 255u;
			if (ctx.V1 != 0u) {
				// This branch gives the MIPS result for the most negative int divided by −1; V0 is
				// at most 255 here, so it is never taken.
				if (ctx.V0 == 2147483648u && ctx.V1 == uint.MaxValue) {
					ctx.LO = 2147483648u;
					ctx.HI = 0u;
				} else {
					ctx.LO = (uint)((int)ctx.V0 / (int)ctx.V1);
					ctx.HI = (uint)((int)ctx.V0 % (int)ctx.V1);
				}
			}
			// With a zero count no division runs, and HI keeps its earlier value, which is then
			// stored.
			ctx.V1 = ctx.HI;
			psMem.WriteU8(ctx.GP + 1840u, (byte)ctx.V1);
		}

		/// <summary>
		/// Resets the byte at GP+1840 to 0 unless it is below the count at GP+1652, then copies it
		/// to GP+1564, so with a positive count the published value is below that count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E730(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU8(ctx.GP + 1840u);
			ctx.V1 = psMem.ReadU32(ctx.GP + 1652u);
			ctx.V0 = (uint)((int)ctx.V0 < (int)ctx.V1 ? 1 : 0);
			if (ctx.V0 == 0u) {
				psMem.WriteU8(ctx.GP + 1840u, (byte)0);
			}
			ctx.V0 = psMem.ReadU8(ctx.GP + 1840u);
			psMem.WriteU32(ctx.GP + 1564u, ctx.V0);
		}

		/// <summary>
		/// Lowers the word at offset 4 of the GP+1384 block by 10, wrapping 0 to 2700, and stores
		/// that value rounded up to a multiple of 300 at offset 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E760(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.A1 = psMem.ReadU32(ctx.GP + 1384u);
			ctx.V0 = psMem.ReadU32(ctx.A1 + 4u);
			ctx.A0 = ctx.V0 == 0u ? 2700u : ctx.V0 - 10u;
			ctx.V0 = 458096640u | 33205u;
			ctx.V1 = ctx.A0 + 299u;
			// A signed multiply-high by 0x1B4E81B5 followed by an arithmetic shift of 5 yields (A0
			// + 299) / 300. Subtracting the sign word rounds negative sums toward zero. For
			// example, A0 = 2690 gives 2989 / 300 = 9, and A0 = 0 gives 0.
			long product = (long)(int)ctx.V1 * (long)(int)ctx.V0;
			ctx.LO = (uint)product;
			ctx.HI = (uint)(product >> 32);
			ctx.V1 = (uint)((int)ctx.V1 >> 31);
			psMem.WriteU32(ctx.A1 + 4u, ctx.A0);
			ctx.A2 = ctx.HI;
			ctx.V0 = (uint)((int)ctx.A2 >> 5) - ctx.V1;
			// This forms 300q as (80q − 5q) × 4, so 2690 stores 2700 at offset 8.
			ctx.V1 = (ctx.V0 << 2) + ctx.V0;
			ctx.V0 = ((ctx.V1 << 4) - ctx.V1) << 2;
			psMem.WriteU32(ctx.A1 + 8u, ctx.V0);
		}

		/// <summary>
		/// Works like func_8006E760 but raises the value by 10, and only exactly 2700 wraps to 0.
		/// For example, 290 becomes 300 with 300 at offset 8, and 300 becomes 310 with 600.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E7BC(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.A1 = psMem.ReadU32(ctx.GP + 1384u);
			ctx.V1 = psMem.ReadU32(ctx.A1 + 4u);
			ctx.V0 = 2700u;
			ctx.A0 = ctx.V1 == ctx.V0 ? 0u : ctx.V1 + 10u;
			ctx.V0 = 458096640u | 33205u;
			ctx.V1 = ctx.A0 + 299u;
			long product = (long)(int)ctx.V1 * (long)(int)ctx.V0;
			ctx.LO = (uint)product;
			ctx.HI = (uint)(product >> 32);
			ctx.V1 = (uint)((int)ctx.V1 >> 31);
			psMem.WriteU32(ctx.A1 + 4u, ctx.A0);
			ctx.A2 = ctx.HI;
			ctx.V0 = (uint)((int)ctx.A2 >> 5) - ctx.V1;
			ctx.V1 = (ctx.V0 << 2) + ctx.V0;
			ctx.V0 = ((ctx.V1 << 4) - ctx.V1) << 2;
			psMem.WriteU32(ctx.A1 + 8u, ctx.V0);
		}

		/// <summary>
		/// Copies the word at offset 4 of the GP+1384 block into GP+1564.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E818(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = psMem.ReadU32(ctx.GP + 1384u);
			ctx.V0 = psMem.ReadU32(ctx.V0 + 4u);
			psMem.WriteU32(ctx.GP + 1564u, ctx.V0);
		}

		/// <summary>
		/// Sets the halfword at GP+1812 to 32767, the largest positive 16-bit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E834(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V0 = 32767u;
			psMem.WriteU16(ctx.GP + 1812u, (ushort)ctx.V0);
		}

		/// <summary>
		/// Writes 0xFFFF (−1 as a signed halfword) to GP+1812 when bit 23 of the word at base +
		/// 6444 is set, and to GP+1820 otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E844(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V1 = 8388608u;
			uint flag = psMem.ReadU32(2148466688u + 6444u) & ctx.V1;
			ctx.V0 = uint.MaxValue;
			if (flag != 0u) {
				psMem.WriteU16(ctx.GP + 1812u, (ushort)ctx.V0);
			} else {
				psMem.WriteU16(ctx.GP + 1820u, (ushort)ctx.V0);
			}
		}

		/// <summary>
		/// Uses the same choice of slot as func_8006E844 but writes 1, so the two routines store −1
		/// or +1 into the same slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8006E874(CpuContext ctx, IMemory mem) {
			PSMemory psMem = (PSMemory)mem;
			ctx.V1 = 8388608u;
			uint flag = psMem.ReadU32(2148466688u + 6444u) & ctx.V1;
			ctx.V0 = 1u;
			if (flag != 0u) {
				psMem.WriteU16(ctx.GP + 1812u, (ushort)ctx.V0);
			} else {
				psMem.WriteU16(ctx.GP + 1820u, (ushort)ctx.V0);
			}
		}
	}
}
