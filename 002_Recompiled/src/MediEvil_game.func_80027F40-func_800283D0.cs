/*
 * Manages a table of six 0x1E8-byte slots whose address is read from the word at 0x800EE094. Bit 0
 * of a slot's first byte marks the slot in use, and each slot holds three 0x9C-byte sub-records
 * starting at offset 0x14. func_80027F40 claims the first free slot for the object passed in A1,
 * sets the slot's base position, and seeds the three sub-records with positions, counters and a
 * state index. func_800283D0 walks the in-use slots and steps each sub-record through a state
 * machine driven by two jump tables and a 4-byte-per-state table at 0x800D49A4.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static unsafe partial class MediEvil_game {

/// <summary>
/// Takes a mode in A0 and an object pointer in A1. It returns 1 in V0 after filling a free slot, or
/// 0 when all six slots are in use. Mode 1 alone takes the func_8003B27C/func_800A4588 position
/// path, the distance test and the mode-1 sub-record layout.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80027F40(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    long product;
    // Reserves a 0x30-byte frame and saves RA and S0–S6 so the caller's values survive the calls
    // below; S6 keeps the mode and S3 the owner pointer.
    c.SP -= 0x30U;
    a.WriteU32(c.SP + 0x28U, c.S6);
    c.S6 = c.A0;
    a.WriteU32(c.SP + 0x1CU, c.S3);
    c.S3 = c.A1;
    c.V0 = 0x800F0000U;
    a.WriteU32(c.SP + 0x14U, c.S1);
    c.S1 = a.ReadU32(c.V0 - 0x1F6CU);
    c.A0 = 0U;
    a.WriteU32(c.SP + 0x2CU, c.RA);
    a.WriteU32(c.SP + 0x24U, c.S5);
    a.WriteU32(c.SP + 0x20U, c.S4);
    a.WriteU32(c.SP + 0x18U, c.S2);
    a.WriteU32(c.SP + 0x10U, c.S0);
    c.S2 = c.S1;
l_80027F7C:
    Interrupts.Poll(c, m);
    c.V0 = a.ReadU8(c.S2 + 0x0U);
    c.V0 &= 0x1U;
    // The first slot whose bit 0 is clear is taken at once through l_80028070, so free slots are
    // found in index order.
    if (c.V0 == 0U) goto l_80028070;
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S1 + 0x14U));
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S2 + 0x14U));
    // Among in-use slots, S1 tracks the one with the smallest signed halfword at +0x14; ties keep
    // the earlier slot because the test is strictly less-than.
    c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
    if (c.V0 == 0U) goto l_80027FB0;
    c.S1 = c.S2;
l_80027FB0:
    c.A0 = c.A0 + 0x1U;
    c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0);
    if (c.V0 == 0U) goto l_80027FB8;
    c.S2 = c.S2 + 0x1E8U;
    goto l_80027F7C;
l_80027FB8:
    c.S2 = c.S2 + 0x1E8U;
l_80027FBC:
    Interrupts.Poll(c, m);
    // After all six slots were seen in use, S1 is still an in-use slot, so the method returns 0
    // and changes nothing.
    c.V0 = a.ReadU8(c.S1 + 0x0U);
    c.V0 &= 0x1U;
    if (c.V0 == 0U) goto l_80027FD0;
    c.V0 = 0U;
    goto l_800283A8;
l_80027FD0:
    c.V0 = 0U;
    c.V0 = 0x1U;
    a.WriteU8(c.S1 + 0x0U, (byte)(c.V0 & 0xFFU));
    // +4 keeps the owner pointer, and +8 the word reached by two loads starting at the owner's
    // +0xC.
    a.WriteU32(c.S1 + 0x4U, c.S3);
    c.V0 = a.ReadU32(c.S3 + 0xCU);
    c.V0 = a.ReadU32(c.V0 + 0x0U);
    a.WriteU32(c.S1 + 0x8U, c.V0);
    c.V0 = 0x1U;
    if (c.S6 != c.V0) goto l_80028078;
    c.V0 = a.ReadU32(c.S3 + 0x7CU);
    c.A0 = c.S3;
    if (c.V0 == 0U) goto l_80028078;
    c.A1 = 0U;
    c.A2 = 0x1U;
    c.RA = 0x80028018U;
    // func_8003B27C(owner, 0, 1) returns a pointer in S0. func_800A4588 then gets S0, the word at
    // (*(owner+0x7C)+4)+0x40, and slot+0xC as its output. The halfwords at S0+0x14/+0x18/+0x1C are
    // then added to the slot's +0xC/+0xE/+0x10.
    func_8003B27C(c, m);
    c.S0 = c.V0;
    c.V0 = a.ReadU32(c.S3 + 0x7CU);
    c.A0 = c.S0;
    c.A1 = a.ReadU32(c.V0 + 0x4U);
    c.A2 = c.S1 + 0xCU;
    c.A1 = c.A1 + 0x40U;
    c.RA = 0x80028034U;
    func_800A4588(c, m);
    c.V0 = a.ReadU16(c.S1 + 0xCU);
    c.V1 = a.ReadU16(c.S0 + 0x14U);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S1 + 0xCU, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = a.ReadU16(c.S1 + 0xEU);
    c.V1 = a.ReadU16(c.S0 + 0x18U);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S1 + 0xEU, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = a.ReadU16(c.S1 + 0x10U);
    c.V1 = a.ReadU16(c.S0 + 0x1CU);
    c.V0 = c.V0 + c.V1;
    goto l_80028098;
l_80028070:
    c.S1 = c.S2;
    goto l_80027FBC;
l_80028078:
    c.V0 = a.ReadU16(c.S3 + 0x24U);
    a.WriteU16(c.S1 + 0xCU, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = a.ReadU16(c.S3 + 0x28U);
    a.WriteU16(c.S1 + 0xEU, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = a.ReadU16(c.S3 + 0x2CU);
l_80028098:
    a.WriteU16(c.S1 + 0x10U, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = 0x1U;
    c.S4 = 0U;
    // S2 equals S1 here. For modes other than 1, slot byte +2 is left untouched.
    if (c.S6 != c.V0) goto l_80028154;
    c.V0 = 0x800F0000U;
    c.A1 = c.V0 - 0x16D4U;
    c.V0 = (uint)unchecked((short)a.ReadU16(c.A1 + 0x5CU));
    c.V1 = a.ReadU32(c.S3 + 0x24U);
    c.V0 = unchecked(c.V0 - c.V1);
    // Squared differences between the signed halfwords at 0x800EE92C+0x5C..+0x60 and the owner's
    // words. Only the low 32 bits in LO are summed.
    product = (long)(int)c.V0 * (int)c.V0;
    c.LO = unchecked((uint)product);
    c.HI = unchecked((uint)(product >> 32));
    c.V0 = (uint)unchecked((short)a.ReadU16(c.A1 + 0x5EU));
    c.V1 = a.ReadU32(c.S3 + 0x28U);
    c.A2 = c.LO;
    c.V0 = unchecked(c.V0 - c.V1);
    product = (long)(int)c.V0 * (int)c.V0;
    c.LO = unchecked((uint)product);
    c.HI = unchecked((uint)(product >> 32));
    c.V1 = a.ReadU32(c.S3 + 0x2CU);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.A1 + 0x60U));
    c.A0 = c.LO;
    c.V0 = unchecked(c.V0 - c.V1);
    product = (long)(int)c.V0 * (int)c.V0;
    c.LO = unchecked((uint)product);
    c.HI = unchecked((uint)(product >> 32));
    // 0x5F5E0F is 6249999, so a squared distance of 6250000 or more clears byte +2. For example,
    // differences of 2000, 1500 and 0 sum to exactly 6250000.
    c.V1 = 0x5F0000U;
    c.V1 = c.V1 | 0x5E0FU;
    c.V0 = c.A2 + c.A0;
    c.T0 = c.LO;
    c.V0 = c.V0 + c.T0;
    c.V1 = (int)c.V1 < (int)c.V0 ? 1U : 0U;
    if (c.V1 == 0U) goto l_8002810C;
    c.V1 = 0x800F0000U;
    goto l_8002814C;
l_8002810C:
    c.V1 = 0x800F0000U;
    // Within range, byte +2 becomes 1 only if bit 1 of the byte at +0x34 past (word at GP+0x568 +
    // word at 0x800EEE2C) is clear and the word at 0x800EE92C+0x54 is non-zero.
    c.V0 = a.ReadU32(c.GP + 0x568U);
    c.V1 = a.ReadU32(c.V1 - 0x11D4U);
    c.V0 = c.V0 + c.V1;
    c.V0 = a.ReadU8(c.V0 + 0x34U);
    c.V0 &= 0x2U;
    if (c.V0 != 0U) goto l_8002814C;
    c.V0 = a.ReadU32(c.A1 + 0x54U);
    if (c.V0 == 0U) goto l_8002814C;
    a.WriteU8(c.S2 + 0x2U, (byte)(c.S6 & 0xFFU));
    goto l_80028154;
l_8002814C:
    a.WriteU8(c.S2 + 0x2U, 0);
    c.S4 = 0U;
l_80028154:
    c.S3 = c.S2 + 0x14U;
    c.V0 = 0x800D0000U;
    c.S5 = c.V0 + 0x49A4U;
    c.S0 = c.S2 + 0x1BU;
l_80028164:
    Interrupts.Poll(c, m);
    c.A0 = c.S3 + 0x84U;
    c.A1 = 0U;
    c.A2 = 0x10U;
    c.V0 = 0x1U;
    // In every mode, halfwords +0 and +2 are cleared, byte +0xA is set to 1 and byte +0xB is
    // cleared.
    a.WriteU16(c.S3 + 0x0U, 0);
    a.WriteU16(c.S0 - 0x3U, 0);
    a.WriteU8(c.S0 + 0x3U, (byte)(c.V0 & 0xFFU));
    a.WriteU8(c.S0 + 0x4U, 0);
    c.RA = 0x80028188U;
    // func_8002348C gets (address, 0, length) for 0x10 bytes at +0x84 and 8 bytes at +0x94. Byte
    // +0x95 is written after both calls.
    func_8002348C(c, m);
    c.A0 = c.S3 + 0x94U;
    c.A1 = 0U;
    c.A2 = 0x8U;
    c.RA = 0x80028198U;
    func_8002348C(c, m);
    c.RA = 0x800281A0U;
    func_800A43B8(c, m);
    a.WriteU8(c.S0 + 0x8EU, (byte)(c.V0 & 0xFFU));
    c.V0 = 0x1U;
    if (c.S6 == c.V0) goto l_800281B0;
    c.V0 = 0xFU;
    goto l_8002826C;
l_800281B0:
    c.V0 = 0xFU;
    // In the mode-1 layout, +0 becomes 0xF and the state starts at 0. The start position at +0x20
    // is the base, and the target at +0x34 scatters X and Z and is lowered by 0x200.
    a.WriteU16(c.S3 + 0x0U, (ushort)(c.V0 & 0xFFFFU));
    a.WriteU16(c.S0 - 0x5U, 0);
    c.RA = 0x800281BCU;
    func_800A43B8(c, m);
    c.V1 = c.V0;
    // Signed remainder by 4: negatives are biased by 3 so the shift truncates toward zero. For
    // example, -5 gives -1 and 7 gives 3.
    c.V0 = unchecked((uint)((int)c.V0 >> 2));
    if ((int)c.V1 >= 0) goto l_800281D0;
    c.V0 = c.V1 + 0x3U;
    c.V0 = unchecked((uint)((int)c.V0 >> 2));
l_800281D0:
    c.V0 = c.V0 << 2;
    c.V0 = c.V1 - c.V0;
    a.WriteU8(c.S0 + 0x2U, (byte)(c.V0 & 0xFFU));
    a.WriteU8(c.S0 - 0x1U, 0);
    c.RA = 0x800281E4U;
    func_800A43B8(c, m);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xCU));
    c.V0 = c.V0 & 0x1FFU;
    c.V1 = c.V1 + c.V0;
    c.V1 = unchecked(c.V1 - 0xFFU);
    // (r & 0x1FF) - 0xFF spans -255..256. With base X 1000 and r 300, the result is 1045.
    a.WriteU32(c.S0 + 0x2DU, c.V1);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xEU));
    c.V0 = unchecked(c.V0 - 0x200U);
    a.WriteU32(c.S0 + 0x31U, c.V0);
    c.RA = 0x8002820CU;
    func_800A43B8(c, m);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S1 + 0x10U));
    c.V0 = c.V0 & 0x1FFU;
    c.V1 = c.V1 + c.V0;
    c.V1 = unchecked(c.V1 - 0xFFU);
    a.WriteU32(c.S0 + 0x35U, c.V1);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xCU));
    a.WriteU32(c.S0 + 0x19U, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xEU));
    a.WriteU32(c.S0 + 0x1DU, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0x10U));
    a.WriteU32(c.S0 + 0x21U, c.V0);
    c.RA = 0x80028244U;
    func_800A43B8(c, m);
    c.V1 = c.V0;
    if ((int)c.V1 >= 0) goto l_80028254;
    c.V0 = c.V1 + 0x1FFU;
l_80028254:
    c.V0 = unchecked((uint)((int)c.V0 >> 9));
    c.V0 = c.V0 << 9;
    c.V0 = c.V1 - c.V0;
    c.V0 = c.V0 + 0x400U;
    c.V0 = 0U - c.V0;
    goto l_80028340;
l_8002826C:
    c.RA = 0x80028274U;
    func_800A43B8(c, m);
    c.V1 = 0x92490000U;
    c.V1 = c.V1 | 0x2493U;
    // 0x92492493 divides by 7: (HI + r) >> 2, minus the sign bit, is r/7. For r = 50 this gives 7,
    // remainder 1.
    product = (long)(int)c.V0 * (int)c.V1;
    c.LO = unchecked((uint)product);
    c.HI = unchecked((uint)(product >> 32));
    c.V1 = unchecked((uint)((int)c.V0 >> 31));
    c.A3 = c.HI;
    c.A0 = c.A3 + c.V0;
    c.A0 = unchecked((uint)((int)c.A0 >> 2));
    c.A0 = c.A0 - c.V1;
    c.V1 = c.A0 << 3;
    c.V1 = c.V1 - c.A0;
    c.V0 = c.V0 - c.V1;
    a.WriteU16(c.S0 - 0x5U, (ushort)(c.V0 & 0xFFFFU));
    c.RA = 0x800282A8U;
    func_800A43B8(c, m);
    c.V1 = c.V0;
    c.V0 = unchecked((uint)((int)c.V0 >> 2));
    if ((int)c.V1 >= 0) goto l_800282BC;
    c.V0 = c.V1 + 0x3U;
    c.V0 = unchecked((uint)((int)c.V0 >> 2));
l_800282BC:
    c.V0 = c.V0 << 2;
    c.V0 = c.V1 - c.V0;
    c.V0 = c.V0 + 0x4U;
    a.WriteU8(c.S0 + 0x2U, (byte)(c.V0 & 0xFFU));
    c.V0 = 0x5U;
    a.WriteU8(c.S0 - 0x1U, (byte)(c.V0 & 0xFFU));
    c.RA = 0x800282D8U;
    func_800A43B8(c, m);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xCU));
    c.V0 = c.V0 & 0x1FFU;
    c.V1 = c.V1 + c.V0;
    c.V1 = unchecked(c.V1 - 0xFFU);
    a.WriteU32(c.S0 + 0x19U, c.V1);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xEU));
    c.V0 = unchecked(c.V0 - 0x400U);
    a.WriteU32(c.S0 + 0x1DU, c.V0);
    c.RA = 0x80028300U;
    func_800A43B8(c, m);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S1 + 0x10U));
    c.V0 = c.V0 & 0x1FFU;
    c.V1 = c.V1 + c.V0;
    c.V1 = unchecked(c.V1 - 0xFFU);
    a.WriteU32(c.S0 + 0x21U, c.V1);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xCU));
    a.WriteU32(c.S0 + 0x2DU, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0xEU));
    c.V0 = unchecked(c.V0 - 0x200U);
    a.WriteU32(c.S0 + 0x31U, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S1 + 0x10U));
    a.WriteU32(c.S0 + 0x35U, c.V0);
    c.RA = 0x8002833CU;
    func_800A43B8(c, m);
    // In this layout, +0x2C gets r & 0xFFF (0..4095) instead of the negated value.
    c.V0 = c.V0 & 0xFFFU;
l_80028340:
    a.WriteU16(c.S0 + 0x25U, (ushort)(c.V0 & 0xFFFFU));
    c.RA = 0x80028348U;
    func_800A43B8(c, m);
    c.V0 = c.V0 & 0xFFFU;
    a.WriteU16(c.S0 + 0x27U, (ushort)(c.V0 & 0xFFFFU));
    a.WriteU16(c.S0 + 0x29U, 0);
    c.RA = 0x80028358U;
    func_800A43B8(c, m);
    // Looks up the state's row. Byte +8 becomes row[2] + (r & (row[2]>>1)) and +7 becomes row[3].
    // With row[2] = 10 the mask is 5, so +8 is 10, 11, 14 or 15.
    c.V1 = a.ReadU8(c.S0 - 0x1U);
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.S5;
    c.A0 = a.ReadU8(c.V1 + 0x2U);
    c.S4 = c.S4 + 0x1U;
    c.V1 = c.A0 >> 1;
    c.V0 = c.V0 & c.V1;
    c.V1 = a.ReadU8(c.S0 - 0x1U);
    c.A0 = c.A0 + c.V0;
    a.WriteU8(c.S0 + 0x1U, (byte)(c.A0 & 0xFFU));
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.S5;
    c.V0 = a.ReadU8(c.V1 + 0x3U);
    c.S3 = c.S3 + 0x9CU;
    a.WriteU8(c.S0 + 0x0U, (byte)(c.V0 & 0xFFU));
    c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
    if (c.V0 == 0U) goto l_800283A0;
    c.S0 = c.S0 + 0x9CU;
    goto l_80028164;
l_800283A0:
    c.S0 = c.S0 + 0x9CU;
    // On success it returns 1; l_800283A8 restores the saved registers and the frame.
    c.V0 = 0x1U;
l_800283A8:
    c.RA = a.ReadU32(c.SP + 0x2CU);
    c.S6 = a.ReadU32(c.SP + 0x28U);
    c.S5 = a.ReadU32(c.SP + 0x24U);
    c.S4 = a.ReadU32(c.SP + 0x20U);
    c.S3 = a.ReadU32(c.SP + 0x1CU);
    c.S2 = a.ReadU32(c.SP + 0x18U);
    c.S1 = a.ReadU32(c.SP + 0x14U);
    c.S0 = a.ReadU32(c.SP + 0x10U);
    c.SP = c.SP + 0x30U;
}

/// <summary>
/// Takes no arguments. For each in-use slot and each of its sub-records, runs the current state's
/// action, advances the state when counter +2 reaches the row's first halfword, then calls
/// func_800289A0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800283D0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    long product;
    c.SP = c.SP - 0x40U;
    a.WriteU32(c.SP + 0x34U, c.S7);
    c.S7 = 0U;
    c.V0 = 0x800F0000U;
    a.WriteU32(c.SP + 0x1CU, c.S1);
    c.S1 = a.ReadU32(c.V0 - 0x1F6CU);
    c.V0 = 0x800D0000U;
    a.WriteU32(c.SP + 0x30U, c.S6);
    c.S6 = c.V0 + 0x49A4U;
    a.WriteU32(c.SP + 0x38U, c.RA);
    a.WriteU32(c.SP + 0x2CU, c.S5);
    a.WriteU32(c.SP + 0x28U, c.S4);
    a.WriteU32(c.SP + 0x24U, c.S3);
    a.WriteU32(c.SP + 0x20U, c.S2);
    a.WriteU32(c.SP + 0x18U, c.S0);
    // S3 is slot+0x10, so S3-0xE is byte +2, S3-8 is word +8, and S3-4/-2/0 are the base
    // halfwords.
    c.S3 = c.S1 + 0x10U;
l_80028410:
    Interrupts.Poll(c, m);
    c.V0 = a.ReadU8(c.S1 + 0x0U);
    c.V0 &= 0x1U;
    if (c.V0 == 0U) goto l_800286D0;
    c.S4 = 0U;
    c.S2 = c.S1 + 0x14U;
    c.S0 = c.S1 + 0x1BU;
    // S2 is the sub-record, S0 its +7 and S5 its +0x20, each advanced by 0x9C per record.
    c.S5 = c.S1 + 0x34U;
l_80028430:
    Interrupts.Poll(c, m);
    c.V0 = 0x800F0000U;
    // If the word at 0x800EEE70 is 1, only func_800289A0 runs for each sub-record.
    c.V1 = a.ReadU32(c.V0 - 0x1190U);
    c.V0 = 0x1U;
    c.A0 = c.S2;
    if (c.V1 == c.V0) goto l_800286B0;
    c.A1 = c.S1 + 0xCU;
    c.RA = 0x80028450U;
    func_80028710(c, m);
    c.V1 = a.ReadU8(c.S0 - 0x1U);
    // The first jump table at 0x800C5568 has one word per state; states 10 and above skip straight
    // to the advance check.
    c.V0 = c.V1 < 0xAU ? 1U : 0U;
    if (c.V0 != 0U) goto l_80028464;
    c.V0 = 0x800C0000U;
    goto l_80028578;
l_80028464:
    c.V0 = 0x800C0000U;
    c.V0 = c.V0 + 0x5568U;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = a.ReadU32(c.V1 + 0x0U);
    switch (c.V0) {
        case 0x80028480U: goto l_80028480;
        case 0x80028494U: goto l_80028494;
        case 0x800284A4U: goto l_800284A4;
        case 0x80028524U: goto l_80028524;
        case 0x80028558U: goto l_80028558;
        case 0x80028578U: goto l_80028578;
        case 0x800285B8U: goto l_800285B8;
        case 0x800285CCU: goto l_800285CC;
        case 0x80028600U: goto l_80028600;
        case 0x80028624U: goto l_80028624;
        case 0x8002864CU: goto l_8002864C;
        case 0x8002865CU: goto l_8002865C;
    }
    // A table word matching no label goes to Dispatcher.Call, and the method returns at once.
    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
    return;
l_80028480:
    c.V0 = a.ReadU16(c.S2 + 0x0U);
    c.V0 = c.V0 + 0x1U;
    a.WriteU16(c.S2 + 0x0U, (ushort)(c.V0 & 0xFFFFU));
    goto l_80028578;
l_80028494:
    c.V0 = a.ReadU8(c.S3 - 0xEU);
    if (c.V0 != 0U) goto l_80028578;
l_800284A4:
    c.RA = 0x800284ACU;
    func_800A43B8(c, m);
    c.V1 = 0x55550000U;
    c.V1 = c.V1 | 0x5556U;
    // 0x55555556 divides by 3: HI minus the sign bit is r/3, so r = 11 gives remainder 2. Drawing
    // the record's own index leaves its target alone.
    product = (long)(int)c.V0 * (int)c.V1;
    c.LO = unchecked((uint)product);
    c.HI = unchecked((uint)(product >> 32));
    c.V1 = unchecked((uint)((int)c.V0 >> 31));
    c.T0 = c.HI;
    c.A0 = c.T0 - c.V1;
    c.V1 = c.A0 << 1;
    c.V1 = c.V1 + c.A0;
    c.A0 = c.V0 - c.V1;
    c.V0 = c.A0 << 2;
    if (c.A0 == c.S4) goto l_80028578;
    c.V0 = c.V0 + c.A0;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 - c.A0;
    // ((a*5)*8 - a)*4 equals a*0x9C. Index 2 gives 0x138, so +0x34 reads that record's +0x20 start
    // position.
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.S1;
    c.V1 = a.ReadU32(c.V0 + 0x34U);
    a.WriteU32(c.S0 + 0x2DU, c.V1);
    c.V1 = a.ReadU32(c.V0 + 0x38U);
    a.WriteU32(c.S0 + 0x31U, c.V1);
    c.V0 = a.ReadU32(c.V0 + 0x3CU);
    a.WriteU32(c.S0 + 0x35U, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S3 - 0x2U));
    c.V0 = unchecked(c.V0 - 0x200U);
    a.WriteU32(c.S0 + 0x31U, c.V0);
    goto l_80028578;
l_80028524:
    c.V0 = a.ReadU8(c.S0 - 0x1U);
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.S6;
    c.V0 = a.ReadU16(c.V0 + 0x0U);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S0 - 0x5U));
    c.V0 = c.V0 >> 1;
    c.A1 = 0U;
    if (c.V1 != c.V0) goto l_80028558;
    c.A0 = a.ReadU32(c.S3 - 0x8U);
    c.A2 = c.A1;
    c.A3 = 0x1U;
    c.RA = 0x80028558U;
    func_8003BDC8(c, m);
l_80028558:
    c.V0 = a.ReadU16(c.S2 + 0x0U);
    // Lowers +0 by 5 and clamps at 0 once the 16-bit value turns negative; for example, 3 becomes
    // 0.
    c.V0 = c.V0 - 0x5U;
    a.WriteU16(c.S2 + 0x0U, (ushort)(c.V0 & 0xFFFFU));
    c.V0 = c.V0 << 16;
    if ((int)c.V0 >= 0) goto l_80028578;
    a.WriteU16(c.S2 + 0x0U, 0);
l_80028578:
    c.A0 = a.ReadU8(c.S0 - 0x1U);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.S0 - 0x5U));
    c.A1 = c.A0 << 2;
    c.V0 = c.A1 + c.S6;
    c.V0 = a.ReadU16(c.V0 + 0x0U);
    if (c.V1 == c.V0) goto l_80028594;
    c.V0 = c.A0 < 0xAU ? 1U : 0U;
    goto l_800286B0;
l_80028594:
    c.V0 = c.A0 < 0xAU ? 1U : 0U;
    if (c.V0 != 0U) goto l_800285A0;
    c.V0 = 0x800C0000U;
    goto l_8002865C;
l_800285A0:
    c.V0 = 0x800C0000U;
    c.V0 = c.V0 + 0x5590U;
    c.V0 = c.A1 + c.V0;
    c.V0 = a.ReadU32(c.V0 + 0x0U);
    switch (c.V0) {
        case 0x800285B8U: goto l_800285B8;
        case 0x800285CCU: goto l_800285CC;
        case 0x80028600U: goto l_80028600;
        case 0x80028624U: goto l_80028624;
        case 0x8002864CU: goto l_8002864C;
        case 0x8002865CU: goto l_8002865C;
    }
    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
    return;
l_800285B8:
    if (c.S4 != 0U) goto l_8002865C;
    a.WriteU32(c.SP + 0x10U, 0U);
    c.A0 = 0x38U;
    goto l_80028634;
l_800285CC:
    c.V1 = a.ReadU8(c.S3 - 0xEU);
    c.V0 = 0x1U;
    if (c.V1 == c.V0) goto l_800285DC;
    c.V0 = 0x800F0000U;
    goto l_8002865C;
l_800285DC:
    c.V0 = 0x800F0000U;
    c.V1 = (uint)unchecked((short)a.ReadU16(c.V0 - 0x1678U));
    c.V0 = c.V0 - 0x1678U;
    a.WriteU32(c.S0 + 0x2DU, c.V1);
    c.V1 = (uint)unchecked((short)a.ReadU16(c.V0 + 0x2U));
    a.WriteU32(c.S0 + 0x31U, c.V1);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.V0 + 0x4U));
    a.WriteU32(c.S0 + 0x35U, c.V0);
    goto l_8002865C;
l_80028600:
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S3 - 0x4U));
    a.WriteU32(c.S0 + 0x2DU, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S3 - 0x2U));
    a.WriteU32(c.S0 + 0x31U, c.V0);
    c.V0 = (uint)unchecked((short)a.ReadU16(c.S3 + 0x0U));
    a.WriteU32(c.S0 + 0x35U, c.V0);
    goto l_8002865C;
l_80028624:
    if (c.S4 != 0U) goto l_8002865C;
    a.WriteU32(c.SP + 0x10U, 0U);
    c.A0 = 0x37U;
l_80028634:
    c.A1 = 0U;
    c.A2 = c.S5;
    c.A3 = c.A1;
    c.RA = 0x80028644U;
    func_80066E28(c, m);
    goto l_8002865C;
l_8002864C:
    c.V0 = a.ReadU8(c.S1 + 0x0U);
    c.V0 &= 0xFEU;
    a.WriteU8(c.S1 + 0x0U, (byte)(c.V0 & 0xFFU));
l_8002865C:
    c.V0 = a.ReadU8(c.S0 - 0x1U);
    a.WriteU16(c.S0 - 0x5U, 0);
    c.V0 = c.V0 + 0x1U;
    a.WriteU8(c.S0 - 0x1U, (byte)(c.V0 & 0xFFU));
    c.RA = 0x80028670U;
    func_800A43B8(c, m);
    c.V1 = a.ReadU8(c.S0 - 0x1U);
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.S6;
    c.A0 = a.ReadU8(c.V1 + 0x2U);
    c.V1 = c.A0 >> 1;
    c.V0 = c.V0 & c.V1;
    c.V1 = a.ReadU8(c.S0 - 0x1U);
    c.A0 = c.A0 + c.V0;
    a.WriteU8(c.S0 + 0x1U, (byte)(c.A0 & 0xFFU));
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.S6;
    c.V0 = a.ReadU8(c.V1 + 0x3U);
    a.WriteU8(c.S0 + 0x0U, (byte)(c.V0 & 0xFFU));
l_800286B0:
    c.A0 = c.S2;
    c.RA = 0x800286B8U;
    func_800289A0(c, m);
    c.S4 = c.S4 + 0x1U;
    c.S0 = c.S0 + 0x9CU;
    c.S5 = c.S5 + 0x9CU;
    c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
    if (c.V0 == 0U) goto l_800286CC;
    c.S2 = c.S2 + 0x9CU;
    goto l_80028430;
l_800286CC:
    c.S2 = c.S2 + 0x9CU;
l_800286D0:
    c.S7 = c.S7 + 0x1U;
    c.S3 = c.S3 + 0x1E8U;
    c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
    if (c.V0 == 0U) goto l_800286E0;
    c.S1 = c.S1 + 0x1E8U;
    goto l_80028410;
l_800286E0:
    c.S1 = c.S1 + 0x1E8U;
    c.RA = a.ReadU32(c.SP + 0x38U);
    c.S7 = a.ReadU32(c.SP + 0x34U);
    c.S6 = a.ReadU32(c.SP + 0x30U);
    c.S5 = a.ReadU32(c.SP + 0x2CU);
    c.S4 = a.ReadU32(c.SP + 0x28U);
    c.S3 = a.ReadU32(c.SP + 0x24U);
    c.S2 = a.ReadU32(c.SP + 0x20U);
    c.S1 = a.ReadU32(c.SP + 0x1CU);
    c.S0 = a.ReadU32(c.SP + 0x18U);
    c.SP = c.SP + 0x40U;
}

}
