/*
 * Routines that work on records reached through a pointer held at 0x1F800000+164, called here "the
 * global object", using a register context c and a memory view m. Arguments arrive in A0–A3 and
 * results come back in V0. Each method with a frame saves RA and the S registers it uses below SP
 * and restores them before returning, and RA is set before every call. func_8008ED84 runs a call
 * sequence from a descriptor and may store the result in a free slot of a word table at +60, which
 * func_8008F10C can search and overwrite. func_8008F008 gathers matching 64-byte entries into a
 * new buffer, func_8008F16C fills in the record at global+144, and func_8008F48C resets some of
 * that record's fields.
 */
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Interrupts;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

    public static partial class MediEvil_game {

        /// <summary>
        /// Works from a descriptor in A0 (kept in S1) whose first halfword holds flag bits, with
        /// three more pointers kept in S5, S2 and S4. Bit 8 requires a free slot in the word table
        /// at S5+60, and without one the method returns having called nothing. Otherwise it calls
        /// func_80043434 and func_800434EC, passes the latter's result through func_8003BDA0 and,
        /// optionally, func_8003BECC, and under bit 8 stores that result in the slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008ED84(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
						c.SP -= 56;
						a.WriteU32(c.SP + 28/*0x1C*/, c.S1);
						c.S1 = c.A0;
						a.WriteU32(c.SP + 44/*0x2C*/, c.S5);
						c.S5 = c.A1;
						a.WriteU32(c.SP + 32/*0x20*/, c.S2);
						c.S2 = c.A2;
						a.WriteU32(c.SP + 40/*0x28*/, c.S4);
						c.S4 = c.A3;
						a.WriteU32(c.SP + 48/*0x30*/, c.RA);
						a.WriteU32(c.SP + 36/*0x24*/, c.S3);
						a.WriteU32(c.SP + 24/*0x18*/, c.S0);
						// With bit 8 clear no slot is needed, so S3 stays -1 and the scan is
						// skipped.
						c.V0 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 &= 8;
						if (c.V0 == 0) {
							c.S3 = uint.MaxValue;
							goto L_8008EDD4;
						}
						c.S3 = uint.MaxValue;
						// The byte at +14 bounds the scan; a count of 0 leaves S3 at -1, so the
						// method returns early.
						c.V0 = a.ReadU8(c.S1 + 14/*0xE*/);
						if (c.V0 == 0) {
							c.V1 = 0;
						} else {
							c.V1 = 0;
							c.A1 = c.V0;
							c.A0 = a.ReadU32(c.S5 + 60/*0x3C*/);
							// Finds the first zero word among the first count entries; for entries
							// {p, 0, q} with count 3 it leaves on the second pass with V1 = 1,
							// which L_8008EDC8 copies into S3.
							while (true) {
								Poll(c, m);
								c.V0 = a.ReadU32(c.A0 + 0/*0x0*/);
								if (c.V0 == 0) goto L_8008EDC8;
								c.V1 = c.V1 + 1;
								c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
								if (c.V0 == 0) break;
								c.A0 = c.A0 + 4;
							}
							c.A0 = c.A0 + 4;
						}
						L_8008EDB4:
						Poll(c, m);
						c.V0 = uint.MaxValue;
						// Reached after the scan; -1 here means no zero entry was found, so
						// everything below is skipped and only the frame is torn down.
						if (c.S3 == c.V0) goto L_8008EEF0;
						L_8008EDD4:
						c.V0 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 &= 2048;
						if (c.V0 == 0) goto L_8008EDF0;
						c.RA = 0x8008EE2C;
						func_800A43B8(c, m);
						// The divisor is the halfword at +4 of the object whose pointer sits in an
						// 8-byte-stride table entry chosen by the descriptor's byte at +10.
						c.A0 = 0x800D0000;
						c.V1 = a.ReadU8(c.S1 + 10/*0xA*/);
						c.A0 = c.A0 + 30408;
						c.V1 = c.V1 << 3;
						c.V1 = c.V1 + c.A0;
						c.V1 = a.ReadU32(c.V1 + 0/*0x0*/);
						c.V1 = a.ReadU16(c.V1 + 4/*0x4*/);
						if (c.V1 != 0) {
							// C# throws on int.MinValue / -1, so that pair is given quotient
							// 0x80000000 and remainder 0 instead; for V0 = 10 and divisor 4 the
							// normal path gives LO = 2, HI = 2.
							if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
								c.LO = 0x80000000;
								c.HI = 0;
							} else {
								c.LO = (uint)((int)c.V0 / (int)c.V1);
								c.HI = (uint)((int)c.V0 % (int)c.V1);
							}
						}
						// Only the signed remainder is used, and its sign follows the dividend:
						// -10 with divisor 4 gives -2, passed on as 254 after the & 255 below.
						c.V1 = c.HI;
						c.S0 = c.V1;
						goto L_8008EE54;
						L_8008EDC8:
						c.S3 = c.V1;
						goto L_8008EDB4;
						L_8008EDF0:
						c.S0 = a.ReadU8(c.S1 + 11/*0xB*/);
						L_8008EE54:
						c.RA = 0x8008EE74;
						func_800A43B8(c, m);
						c.A1 = c.S0 & 255;
						c.A0 = a.ReadU8(c.S1 + 10/*0xA*/);
						c.A2 = a.ReadU16(c.S2 + 0/*0x0*/);
						c.A3 = a.ReadU16(c.S2 + 4/*0x4*/);
						c.V1 = a.ReadU16(c.S2 + 8/*0x8*/);
						c.V0 = c.V0 & 4095;
						a.WriteU32(c.SP + 20/*0x14*/, c.V0);
						a.WriteU32(c.SP + 16/*0x10*/, c.V1);
						c.RA = 0x8008EE98;
						func_80043434(c, m);
						c.V0 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 &= 256;
						// Bit 256 copies the bytes at S4+0, +2 and +4 into bytes 16..18 of the
						// block at 0x800F0000-5744 before func_800434EC runs.
						if (c.V0 == 0) {
							c.V1 = 0x800F0000;
						} else {
							c.V1 = 0x800F0000;
							c.V0 = a.ReadU8(c.S4 + 0/*0x0*/);
							c.V1 = c.V1 - 5744;
							a.WriteU8(c.V1 + 16/*0x10*/, (byte)c.V0);
							c.V0 = a.ReadU8(c.S4 + 2/*0x2*/);
							a.WriteU8(c.V1 + 17/*0x11*/, (byte)c.V0);
							c.V0 = a.ReadU8(c.S4 + 4/*0x4*/);
							a.WriteU8(c.V1 + 18/*0x12*/, (byte)c.V0);
						}
						// Bit 32 of a word reached through global+12 is ORed into that block's
						// word at +40; the bit is only ever set here, never cleared.
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.A0 = 0x800F0000;
						c.V0 = a.ReadU32(c.V0 + 12/*0xC*/);
						c.A0 = c.A0 - 5744;
						c.V0 = a.ReadU32(c.V0 + 40/*0x28*/);
						c.V1 = a.ReadU32(c.A0 + 40/*0x28*/);
						c.V0 = c.V0 & 32;
						c.V1 = c.V1 | c.V0;
						a.WriteU32(c.A0 + 40/*0x28*/, c.V1);
						c.RA = 0x8008EEFC;
						func_800434EC(c, m);
						c.A2 = 0x1F800000;
						c.A2 = a.ReadU32(c.A2 + 164/*0xA4*/);
						// func_800434EC's result stays in S0 for every later step, and the byte at
						// +6 of the object at global+12 goes with it into func_8003BDA0.
						c.S0 = c.V0;
						c.V0 = a.ReadU32(c.A2 + 12/*0xC*/);
						c.A1 = a.ReadU8(c.V0 + 6/*0x6*/);
						c.A0 = c.S0;
						c.RA = 0x8008EF1C;
						func_8003BDA0(c, m);
						c.V0 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 &= 8;
						// With bit 8 set and descriptor byte +10 equal to 41 or 203, the global
						// pointer is written into word +28 of the object that S0+144 points to;
						// any other value skips to L_8008EEA4.
						if (c.V0 == 0) {
							c.V0 = 41;
						} else {
							c.V0 = 41;
							c.V1 = a.ReadU8(c.S1 + 10/*0xA*/);
							if (c.V1 == c.V0) {
								c.V0 = 203;
							} else {
								c.V0 = 203;
								if (c.V1 != c.V0) goto L_8008EEA4;
							}
							c.V1 = a.ReadU32(c.S0 + 144/*0x90*/);
							c.V0 = 0x1F800000;
							c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
							a.WriteU32(c.V1 + 28/*0x1C*/, c.V0);
						}
						L_8008EEA4:
						c.V0 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 &= 128;
						if (c.V0 != 0) {
							c.A0 = c.S0;
							c.RA = 0x8008EF78;
							func_8003BECC(c, m);
						}
						// The halfword at +8 is decremented on every path that reaches here and
						// wraps from 0 to 65535.
						c.V0 = a.ReadU16(c.S1 + 8/*0x8*/);
						c.V1 = a.ReadU16(c.S1 + 0/*0x0*/);
						c.V0 = c.V0 - 1;
						c.V1 = c.V1 & 8;
						if (c.V1 == 0) {
							a.WriteU16(c.S1 + 8/*0x8*/, (ushort)c.V0);
						} else {
							a.WriteU16(c.S1 + 8/*0x8*/, (ushort)c.V0);
							c.V0 = a.ReadU32(c.S0 + 80/*0x50*/);
							c.V1 = a.ReadU32(c.S0 + 76/*0x4C*/);
							c.V0 = c.V0 | 4096;
							c.V1 = c.V1 | 64;
							a.WriteU32(c.S0 + 80/*0x50*/, c.V0);
							a.WriteU32(c.S0 + 76/*0x4C*/, c.V1);
							c.V1 = a.ReadU32(c.S5 + 60/*0x3C*/);
							c.V0 = c.S3 << 2;
							c.V0 = c.V0 + c.V1;
							a.WriteU32(c.V0 + 0/*0x0*/, c.S0);
							c.V0 = a.ReadU16(c.S5 + 56/*0x38*/);
							c.A0 = 0x1F800000;
							c.A0 = a.ReadU32(c.A0 + 164/*0xA4*/);
							c.V0 = c.V0 + 1;
							a.WriteU16(c.S5 + 56/*0x38*/, (ushort)c.V0);
							c.V0 = a.ReadU32(c.A0 + 80/*0x50*/);
							c.V1 = a.ReadU32(c.A0 + 76/*0x4C*/);
							c.V0 = c.V0 | 4096;
							c.V1 = c.V1 | 64;
							a.WriteU32(c.A0 + 80/*0x50*/, c.V0);
							a.WriteU32(c.A0 + 76/*0x4C*/, c.V1);
						}
						L_8008EEF0:
						c.RA = a.ReadU32(c.SP + 48/*0x30*/);
						c.S5 = a.ReadU32(c.SP + 44/*0x2C*/);
						c.S4 = a.ReadU32(c.SP + 40/*0x28*/);
						c.S3 = a.ReadU32(c.SP + 36/*0x24*/);
						c.S2 = a.ReadU32(c.SP + 32/*0x20*/);
						c.S1 = a.ReadU32(c.SP + 28/*0x1C*/);
						c.S0 = a.ReadU32(c.SP + 24/*0x18*/);
						c.SP = c.SP + 56;
						return;
        }

        /// <summary>
        /// Rebuilds a list owned by the record in A0, whose halfword at +58 counts matches and
        /// whose word at +64 receives the buffer from func_800A403C. Matching entry addresses are
        /// first collected in the array whose address is stored at 0x1F800000+16. func_800234C4 is
        /// then given the new buffer, that array and the byte length count*4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F008(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
						c.SP -= 32;
						a.WriteU32(c.SP + 16/*0x10*/, c.S0);
						c.S0 = c.A0;
						c.V0 = 0x800F0000;
						a.WriteU32(c.SP + 24/*0x18*/, c.RA);
						a.WriteU32(c.SP + 20/*0x14*/, c.S1);
						// The match count restarts at zero on every call, so an earlier list is
						// never appended to.
						a.WriteU16(c.S0 + 58/*0x3A*/, (ushort)0);
						c.V0 = a.ReadU32(c.V0 - 4484/*0x1184*/);
						c.V1 = 65535;
						c.V0 = a.ReadU32(c.V0 + 84/*0x54*/);
						c.S1 = 0x1F800000;
						c.S1 = a.ReadU32(c.S1 + 16/*0x10*/);
						// The source object holds a halfword entry count at +8 and the address of
						// its 64-byte entries at +12.
						c.A2 = a.ReadU16(c.V0 + 8/*0x8*/);
						c.A1 = a.ReadU32(c.V0 + 12/*0xC*/);
						// Count-1 masked to 16 bits equals 65535 only when the count is 0, which
						// skips the loop entirely.
						c.V0 = c.A2 - 1;
						c.A2 = c.V0;
						c.V0 = c.V0 & 65535;
						if (c.V0 == c.V1) {
							c.T0 = 0xFF0000;
						} else {
							c.T0 = 0xFF0000;
							c.T0 = c.T0 | c.V1;
							c.T2 = 118;
							c.A3 = 0x1F800000;
							c.A3 = a.ReadU32(c.A3 + 164/*0xA4*/);
							c.T1 = c.V1;
							// T0 becomes 0xFFFFFF, so only the low 24 bits of each entry's word at
							// +4 are compared with 118; A0 points at the entry's +48 word, and
							// A0-44 reaches +4.
							c.A0 = c.A1 + 48/*0x30*/;
							while (true) {
								Poll(c, m);
								c.V0 = a.ReadU32(c.A0 - 44/*0x2C*/);
								c.V0 &= c.T0;
								if (c.V0 == c.T2) {
									c.V0 = a.ReadU32(c.A3 + 12/*0xC*/);
									c.V1 = a.ReadU32(c.A0 + 0/*0x0*/);
									c.V0 = a.ReadU32(c.V0 + 0/*0x0*/);
									// The entry's +48 word must also equal the first word of the
									// object at global+12 before its address is appended.
									if (c.V1 == c.V0) {
										c.V0 = a.ReadU16(c.S0 + 58/*0x3A*/);
										c.V1 = c.V0 + 1;
										c.V0 = c.V0 & 65535;
										c.V0 = c.V0 << 2;
										c.V0 = c.V0 + c.S1;
										a.WriteU16(c.S0 + 58/*0x3A*/, (ushort)c.V1);
										a.WriteU32(c.V0 + 0/*0x0*/, c.A1);
									}
								}
								c.A0 = c.A0 + 64/*0x40*/;
								// The countdown wraps to 65535 after the last entry, so a count of
								// 3 gives exactly three passes as A2 goes 1, 0, 65535.
								c.V0 = c.A2 - 1;
								c.A2 = c.V0;
								c.V0 = c.V0 & 65535;
								if (c.V0 == c.T1) break;
								c.A1 = c.A1 + 64/*0x40*/;
							}
							c.A1 = c.A1 + 64/*0x40*/;
						}
						// The allocation is four bytes per match, so with no matches func_800A403C
						// is asked for 0 bytes.
						c.A0 = a.ReadU16(c.S0 + 58/*0x3A*/);
						c.A1 = 0;
						c.A0 = c.A0 << 2;
						c.RA = 0x8008F0E0;
						func_800A403C(c, m);
						c.A0 = c.V0;
						c.A2 = a.ReadU16(c.S0 + 58/*0x3A*/);
						c.A1 = c.S1;
						a.WriteU32(c.S0 + 64/*0x40*/, c.A0);
						c.A2 = c.A2 << 2;
						c.RA = 0x8008F0F8;
						func_800234C4(c, m);
						c.RA = a.ReadU32(c.SP + 24/*0x18*/);
						c.S1 = a.ReadU32(c.SP + 20/*0x14*/);
						c.S0 = a.ReadU32(c.SP + 16/*0x10*/);
						c.SP = c.SP + 32;
						return;
        }

        /// <summary>
        /// Searches the word table at +60 of the record that A0+144 points to for the value A1 and
        /// overwrites the first match with A2. The bound is the byte at +14 of the object whose
        /// address is that record's word at +4. Returns with A0 = index+1 after a replacement, A0 =
        /// count when nothing matched, and A0 = 0 at once for a count of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F10C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
						c.T0 = a.ReadU32(c.A0 + 144/*0x90*/);
						c.A3 = a.ReadU32(c.T0 + 4/*0x4*/);
						c.V0 = a.ReadU8(c.A3 + 14/*0xE*/);
						if (c.V0 == 0) {
							c.A0 = 0;
							return;
						}
						c.A0 = 0;
						L_8008F130:
						Poll(c, m);
						c.V0 = a.ReadU32(c.T0 + 60/*0x3C*/);
						c.V1 = c.A0 << 2;
						c.V1 = c.V1 + c.V0;
						c.V0 = a.ReadU32(c.V1 + 0/*0x0*/);
						if (c.V0 != c.A1) {
							c.A0 = c.A0 + 1;
						} else {
							c.A0 = c.A0 + 1;
							a.WriteU32(c.V1 + 0/*0x0*/, c.A2);
							return;
						}
						// The bound is read again on each pass; entries past the first match are
						// never examined, so later duplicates of A1 stay as they are.
						c.V0 = a.ReadU8(c.A3 + 14/*0xE*/);
						c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
						if (c.V0 != 0) goto L_8008F130;
        }

        /// <summary>
        /// Sets up the record at global+144 (kept in S1) after calling func_80046D74(1, 1) and
        /// func_80047FC8. It copies a block of fields from the global object, stores a chain of
        /// call results at S1+72 and S1+76, and runs two passes over strided slots. It then
        /// prepares the object at global+112 -&gt; +4 and the block at 0x800F0000+14788.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F16C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
						c.SP -= 48;
						c.A0 = 1;
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						a.WriteU32(c.SP + 44/*0x2C*/, c.RA);
						a.WriteU32(c.SP + 40/*0x28*/, c.S6);
						a.WriteU32(c.SP + 36/*0x24*/, c.S5);
						a.WriteU32(c.SP + 32/*0x20*/, c.S4);
						a.WriteU32(c.SP + 28/*0x1C*/, c.S3);
						a.WriteU32(c.SP + 24/*0x18*/, c.S2);
						a.WriteU32(c.SP + 20/*0x14*/, c.S1);
						a.WriteU32(c.SP + 16/*0x10*/, c.S0);
						c.S1 = a.ReadU32(c.V0 + 144/*0x90*/);
						c.A1 = c.A0;
						c.RA = 0x8008F1A8;
						func_80046D74(c, m);
						c.S3 = 0;
						c.RA = 0x8008F1B0;
						func_80047FC8(c, m);
						c.V1 = 0x1F800000;
						c.V1 = a.ReadU32(c.V1 + 164/*0xA4*/);
						// Each field lands 24 bytes further on in S1 (global +16..+44 to
						// S1+40..+68), with +32 copied as a halfword.
						c.V0 = a.ReadU32(c.V1 + 16/*0x10*/);
						a.WriteU32(c.S1 + 40/*0x28*/, c.V0);
						c.V0 = a.ReadU32(c.V1 + 20/*0x14*/);
						a.WriteU32(c.S1 + 44/*0x2C*/, c.V0);
						c.V0 = a.ReadU32(c.V1 + 24/*0x18*/);
						a.WriteU32(c.S1 + 48/*0x30*/, c.V0);
						c.V0 = a.ReadU32(c.V1 + 28/*0x1C*/);
						a.WriteU32(c.S1 + 52/*0x34*/, c.V0);
						c.V0 = a.ReadU16(c.V1 + 32/*0x20*/);
						a.WriteU16(c.S1 + 56/*0x38*/, (ushort)c.V0);
						c.V0 = a.ReadU32(c.V1 + 36/*0x24*/);
						a.WriteU32(c.S1 + 60/*0x3C*/, c.V0);
						c.V0 = a.ReadU32(c.V1 + 40/*0x28*/);
						a.WriteU32(c.S1 + 64/*0x40*/, c.V0);
						c.V0 = a.ReadU32(c.V1 + 44/*0x2C*/);
						a.WriteU32(c.S1 + 68/*0x44*/, c.V0);
						// Byte +6 of the object at global+12 indexes a 4-byte table at
						// 0x800E0000-140, and the word found there is func_800A8648's argument.
						c.V0 = a.ReadU32(c.V1 + 12/*0xC*/);
						c.V1 = 0x800E0000;
						c.V0 = a.ReadU8(c.V0 + 6/*0x6*/);
						c.V1 = c.V1 - 140;
						c.V0 = c.V0 << 2;
						c.V0 = c.V0 + c.V1;
						c.A0 = a.ReadU32(c.V0 + 0/*0x0*/);
						c.S5 = 4096;
						c.RA = 0x8008F240;
						func_800A8648(c, m);
						// func_800A8DC0 receives that result, the copied block at S1+40, 160 and
						// 0; its result is kept at S1+72 and passed with the word at GP+1504 to
						// func_8009F530, whose result lands at S1+76.
						c.A0 = c.V0;
						c.A1 = c.S1 + 40/*0x28*/;
						c.A2 = 160;
						c.A3 = 0;
						c.RA = 0x8008F254;
						func_800A8DC0(c, m);
						c.A0 = c.V0;
						c.A1 = a.ReadU32(c.GP + 1504/*0x5E0*/);
						c.A2 = 0;
						a.WriteU32(c.S1 + 72/*0x48*/, c.A0);
						c.RA = 0x8008F268;
						func_8009F530(c, m);
						a.WriteU32(c.S1 + 76/*0x4C*/, c.V0);
						// The object from func_8009F530 gets the low two bits of its halfword at
						// +30 set, bytes 16..18 set to 160, and its word at +20 copied from
						// global+112 -> +4 -> +20.
						c.V1 = a.ReadU16(c.V0 + 30/*0x1E*/);
						c.V1 = c.V1 | 3;
						a.WriteU16(c.V0 + 30/*0x1E*/, (ushort)c.V1);
						c.V1 = a.ReadU32(c.S1 + 76/*0x4C*/);
						c.V0 = 160;
						a.WriteU8(c.V1 + 16/*0x10*/, (byte)c.V0);
						c.V1 = a.ReadU32(c.S1 + 76/*0x4C*/);
						a.WriteU8(c.V1 + 17/*0x11*/, (byte)c.V0);
						c.V1 = a.ReadU32(c.S1 + 76/*0x4C*/);
						c.S6 = 68;
						a.WriteU8(c.V1 + 18/*0x12*/, (byte)c.V0);
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.S4 = 92;
						c.V0 = a.ReadU32(c.V0 + 112/*0x70*/);
						c.S0 = c.S1;
						c.V0 = a.ReadU32(c.V0 + 4/*0x4*/);
						c.V1 = a.ReadU32(c.S1 + 76/*0x4C*/);
						c.V0 = a.ReadU32(c.V0 + 20/*0x14*/);
						c.S2 = c.S1;
						a.WriteU32(c.V1 + 20/*0x14*/, c.V0);
						// S1+12 takes the word just written at +28, so it reads 0; 8388608 goes to
						// +8, +16, +24 and +32, while +4 and +28 are zeroed.
						a.WriteU32(c.S1 + 28/*0x1C*/, 0);
						c.V1 = a.ReadU32(c.S1 + 28/*0x1C*/);
						c.V0 = 8388608;
						a.WriteU32(c.S1 + 32/*0x20*/, c.V0);
						c.A0 = c.V0;
						a.WriteU32(c.S1 + 24/*0x18*/, c.V0);
						a.WriteU32(c.S1 + 4/*0x4*/, 0);
						a.WriteU32(c.S1 + 8/*0x8*/, c.V0);
						a.WriteU32(c.S1 + 16/*0x10*/, c.A0);
						a.WriteU32(c.S1 + 12/*0xC*/, c.V1);
						// Runs exactly twice, with S3 = 0 and then 1. Pass i fills the 32-byte
						// slot at S1+92+32*i with 4096, 0, 4096, 0 and a halfword 4096. It also
						// fills the word slots S1+156+4*i and S1+164+4*i from func_800A51A8 and
						// the func_8009F530 chain.
						while (true) {
							Poll(c, m);
							c.V0 = a.ReadU32(c.GP + 1984/*0x7C0*/);
							c.A0 = c.S1 + c.S4;
							a.WriteU32(c.S2 + 92/*0x5C*/, c.S5);
							a.WriteU32(c.S2 + 96/*0x60*/, 0);
							a.WriteU32(c.S2 + 100/*0x64*/, c.S5);
							a.WriteU32(c.S2 + 104/*0x68*/, 0);
							a.WriteU16(c.S2 + 108/*0x6C*/, (ushort)c.S5);
							c.A2 = a.ReadU32(c.V0 + 17536/*0x4480*/);
							c.A1 = 128;
							c.RA = 0x8008F318;
							func_800A51A8(c, m);
							c.A0 = c.V0;
							c.A1 = a.ReadU32(c.GP + 1504/*0x5E0*/);
							c.A2 = 0;
							a.WriteU32(c.S0 + 156/*0x9C*/, c.A0);
							c.RA = 0x8008F32C;
							func_8009F530(c, m);
							c.V0 = a.ReadU32(c.V0 + 8/*0x8*/);
							c.V1 = a.ReadU32(c.V0 + 44/*0x2C*/);
							a.WriteU32(c.S0 + 164/*0xA4*/, c.V1);
							c.V0 = a.ReadU16(c.V1 + 12/*0xC*/);
							c.V0 = c.V0 | 64;
							a.WriteU16(c.V1 + 12/*0xC*/, (ushort)c.V0);
							c.V0 = 1;
							// On the second pass S1+168 is the slot just written at S0+164, so bit
							// 16384 is set on the second object only.
							if (c.S3 == c.V0) {
								c.V1 = a.ReadU32(c.S1 + 168/*0xA8*/);
								c.V0 = a.ReadU16(c.V1 + 12/*0xC*/);
								c.V0 = c.V0 | 16384;
								a.WriteU16(c.V1 + 12/*0xC*/, (ushort)c.V0);
							}
							c.S4 = c.S4 + 32/*0x20*/;
							c.V1 = a.ReadU32(c.S0 + 164/*0xA4*/);
							c.V0 = 255;
							a.WriteU8(c.V1 + 16/*0x10*/, (byte)c.V0);
							c.V0 = a.ReadU32(c.S0 + 164/*0xA4*/);
							c.S2 = c.S2 + 32/*0x20*/;
							a.WriteU8(c.V0 + 17/*0x11*/, (byte)c.S6);
							c.V0 = a.ReadU32(c.S0 + 164/*0xA4*/);
							c.S3 = c.S3 + 1;
							a.WriteU8(c.V0 + 18/*0x12*/, (byte)c.S6);
							c.V1 = a.ReadU32(c.S0 + 164/*0xA4*/);
							c.V0 = 65536;
							a.WriteU32(c.V1 + 20/*0x14*/, c.V0);
							c.V1 = a.ReadU32(c.S0 + 164/*0xA4*/);
							// 4294967286 truncated to 16 bits stores 65526, the halfword form of
							// -10.
							c.V0 = 4294967286;
							a.WriteU16(c.V1 + 14/*0xE*/, (ushort)c.V0);
							c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
							if (c.V0 == 0) break;
							c.S0 = c.S0 + 4;
						}
						c.S0 = c.S0 + 4;
						// After the loop the object at global+112 -> +4 goes through func_8003BAF0
						// and then gets bytes 16..18 set to 160, with the pointer chain reloaded
						// before each write.
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.V0 = a.ReadU32(c.V0 + 112/*0x70*/);
						c.A0 = a.ReadU32(c.V0 + 4/*0x4*/);
						c.RA = 0x8008F3E0;
						func_8003BAF0(c, m);
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.V0 = a.ReadU32(c.V0 + 112/*0x70*/);
						c.V0 = a.ReadU32(c.V0 + 4/*0x4*/);
						c.V1 = 160;
						a.WriteU8(c.V0 + 16/*0x10*/, (byte)c.V1);
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.V0 = a.ReadU32(c.V0 + 112/*0x70*/);
						c.V0 = a.ReadU32(c.V0 + 4/*0x4*/);
						a.WriteU8(c.V0 + 17/*0x11*/, (byte)c.V1);
						c.V0 = 0x1F800000;
						c.V0 = a.ReadU32(c.V0 + 164/*0xA4*/);
						c.V0 = a.ReadU32(c.V0 + 112/*0x70*/);
						c.A2 = 0x800F0000;
						c.V0 = a.ReadU32(c.V0 + 4/*0x4*/);
						c.A0 = c.A2 + 14788;
						a.WriteU8(c.V0 + 18/*0x12*/, (byte)c.V1);
						c.A1 = 0x1F800000;
						c.A1 = a.ReadU32(c.A1 + 164/*0xA4*/);
						// 5000 is written to the halfwords at +0, +8 and +16 of the block at
						// 0x800F0000+14788, which func_800A4F4C then receives together with
						// global+16.
						c.V0 = 5000;
						a.WriteU16(c.A2 + 14788/*0x39C4*/, (ushort)c.V0);
						a.WriteU16(c.A0 + 8/*0x8*/, (ushort)c.V0);
						a.WriteU16(c.A0 + 16/*0x10*/, (ushort)c.V0);
						c.A1 = c.A1 + 16/*0x10*/;
						c.RA = 0x8008F460;
						func_800A4F4C(c, m);
						// S1+80 is cleared last, after every call above has returned.
						a.WriteU32(c.S1 + 80/*0x50*/, 0);
						c.RA = a.ReadU32(c.SP + 44/*0x2C*/);
						c.S6 = a.ReadU32(c.SP + 40/*0x28*/);
						c.S5 = a.ReadU32(c.SP + 36/*0x24*/);
						c.S4 = a.ReadU32(c.SP + 32/*0x20*/);
						c.S3 = a.ReadU32(c.SP + 28/*0x1C*/);
						c.S2 = a.ReadU32(c.SP + 24/*0x18*/);
						c.S1 = a.ReadU32(c.SP + 20/*0x14*/);
						c.S0 = a.ReadU32(c.SP + 16/*0x10*/);
						c.SP = c.SP + 48;
						return;
        }

        /// <summary>
        /// Resets +4, +24, +28 and +32 of the record at global+144 to the values func_8008F16C
        /// gives them. The further steps run only when the signed byte at global+92 equals 2; any
        /// other value returns right after the reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008F48C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
						c.A0 = 0x1F800000;
						c.A0 = a.ReadU32(c.A0 + 164/*0xA4*/);
						c.SP = c.SP - 24;
						a.WriteU32(c.SP + 16/*0x10*/, c.RA);
						c.V1 = a.ReadU32(c.A0 + 144/*0x90*/);
						c.V0 = 8388608;
						a.WriteU32(c.V1 + 4/*0x4*/, 0);
						a.WriteU32(c.V1 + 24/*0x18*/, c.V0);
						a.WriteU32(c.V1 + 28/*0x1C*/, 0);
						a.WriteU32(c.V1 + 32/*0x20*/, c.V0);
						// The byte is sign-extended, so values 128..255 become negative and can
						// never equal 2.
						c.A1 = (uint)(sbyte)a.ReadU8(c.A0 + 92/*0x5C*/);
						c.V0 = 2;
						// On a match, writes 0xFF0000 to the record's +88 and calls func_8008FE54
						// unless byte +6 of the object at global+12 is already 2, then sets the
						// halfword at global+98 to 60.
						if (c.A1 != c.V0) {
							c.V0 = 0xFF0000;
						} else {
							c.V0 = 0xFF0000;
							a.WriteU32(c.V1 + 88/*0x58*/, c.V0);
							c.V0 = a.ReadU32(c.A0 + 12/*0xC*/);
							c.V0 = a.ReadU8(c.V0 + 6/*0x6*/);
							if (c.V0 != c.A1) {
								c.RA = 0x8008F4E8;
								func_8008FE54(c, m);
							}
							// The global pointer is loaded again because A0 and V1 are not kept
							// across the call.
							c.V1 = 0x1F800000;
							c.V1 = a.ReadU32(c.V1 + 164/*0xA4*/);
							c.A0 = a.ReadU32(c.V1 + 12/*0xC*/);
							c.V0 = 60;
							a.WriteU16(c.V1 + 98/*0x62*/, (ushort)c.V0);
							c.V1 = a.ReadU8(c.A0 + 6/*0x6*/);
							c.V0 = 3;
							// When that byte is 3, the routine at address 0x80011260 is reached
							// through Dispatcher.Call rather than by a direct method call.
							if (c.V1 == c.V0) {
								c.RA = 0x8008F518;
								Dispatcher.Call(c, m, 0x80011260);
							}
						}
						c.RA = a.ReadU32(c.SP + 16/*0x10*/);
						c.SP = c.SP + 24;
						return;
        }
    }
