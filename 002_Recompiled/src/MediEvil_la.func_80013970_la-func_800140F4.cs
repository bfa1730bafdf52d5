using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using Recompiled;

namespace Recompiled
{
public static partial class MediEvil_la
{
/// <summary>
/// Fills the record at root+0x90 with its starting values. Each of 16 slots gets two results from
/// func_800A43B8: a 12-bit phase, and a step in 127..254 (the result masked with 0x7F, then 0x7F
/// added; 0x1FF gives 254). The block at root+0x10 is then copied to record+0x4C, a matching list
/// entry may replace parts of it, and finally the words at +4 and +0 are set.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80013970_la(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    // Every method here reads the root pointer from offset 0xA4 of this base; S2 keeps the record
    // for the whole call.
    c.V0 = 528482304;
    c.V0 = mem.ReadU32(c.V0 + 0xA4);
    // Reserves a 40-byte frame; RA and S0-S2 are saved because the calls below overwrite them, and
    // the block after done restores them.
    c.SP = c.SP - 40;
    mem.WriteU32(c.SP + 36, c.RA);
    mem.WriteU32(c.SP + 32, c.S2);
    mem.WriteU32(c.SP + 28, c.S1);
    mem.WriteU32(c.SP + 24, c.S0);
    c.S2 = mem.ReadU32(c.V0 + 0x90);
    c.S1 = 0;
    c.S0 = c.S2;
// Runs exactly 16 times: S1 counts from 1 to 16 while S0 moves two bytes per pass. Phases land at
// +0xC..+0x2A and steps at +0x2C..+0x4A, the layout that func_80013B88's own 16-pass loop reads.
label0:
    Interrupts.Poll(c, m);
    c.S1 = c.S1 + 1;
    c.RA = 0x800139A0;
    MediEvil_game.func_800A43B8(c, m);
    c.V0 = c.V0 & 0xFFF;
    mem.WriteU16(c.S0 + 0xC, (ushort)(c.V0));
    c.RA = 0x800139AC;
    MediEvil_game.func_800A43B8(c, m);
    c.V0 = c.V0 & 0x7F;
    c.V0 = c.V0 + 0x7F;
    mem.WriteU16(c.S0 + 0x2C, (ushort)(c.V0));
    c.V0 = (int)(c.S1) < 16 ? 1u : 0u;
    if (c.V0 == 0) goto label1;
    c.S0 = c.S0 + 0x2;
    goto label0;
label1:
    c.S0 = c.S0 + 0x2;
    // Copies root+0x10..+0x2F to record+0x4C..+0x6B. The halfword at +0x20 goes to +0x5C, so +0x5E
    // is left untouched. These copies stay in place when no list entry matches.
    c.V0 = 528482304;
    c.V1 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.V1 + 0x10);
    mem.WriteU32(c.S2 + 0x4C, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 0x14);
    mem.WriteU32(c.S2 + 0x50, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 0x18);
    mem.WriteU32(c.S2 + 0x54, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 0x1C);
    mem.WriteU32(c.S2 + 0x58, c.V0);
    c.V0 = mem.ReadU16(c.V1 + 0x20);
    mem.WriteU16(c.S2 + 0x5C, (ushort)(c.V0));
    c.V0 = mem.ReadU32(c.V1 + 0x24);
    mem.WriteU32(c.S2 + 0x60, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 0x28);
    mem.WriteU32(c.S2 + 0x64, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 0x2C);
    mem.WriteU32(c.S2 + 0x68, c.V0);
    // Two pointer hops reach a list header: the halfword at +8 is the entry count and the word at
    // +0xC is the first entry. A count of zero skips the search.
    c.V0 = 0x800F0000;
    c.V0 = mem.ReadU32(c.V0 - 0x1184);
    c.V0 = mem.ReadU32(c.V0 + 0x54);
    c.A1 = mem.ReadU16(c.V0 + 0x8);
    c.S0 = mem.ReadU32(c.V0 + 0xC);
    c.V0 = c.A1;
    if (c.V0 == 0) goto label6;
    c.A1 = c.A1 - 1;
    // T0 is a 24-bit mask and A3 the value an entry's word at +4 must equal after masking. A0
    // points 0x30 into the current entry, so A0-0x2C reaches that +4 field.
    c.T0 = 0xFF0000;
    c.T0 = c.T0 | 0xFFFF;
    c.A3 = 0xA0000;
    c.A3 = c.A3 | 0x76;
    c.A2 = c.V1;
    c.A0 = c.S0 + 0x30;
// Checks entries 0x40 bytes apart. An entry matches when its masked tag equals A3 and its word at
// +0x30 equals the +0x30 word of the object at root+0xC; the first match wins. A1 counts down, so
// at most count entries are checked.
label3:
    Interrupts.Poll(c, m);
    c.V0 = mem.ReadU32(c.A0 + 0xFFFFFFD4);
    c.V0 = c.V0 & c.T0;
    if (c.V0 != c.A3) goto label4;
    c.V0 = mem.ReadU32(c.A2 + 0xC);
    c.V1 = mem.ReadU32(c.A0);
    c.V0 = mem.ReadU32(c.V0 + 0x30);
    if (c.V1 == c.V0) goto label5;
label4:
    c.A0 = c.A0 + 0x40;
    c.S0 = c.S0 + 0x40;
    c.V0 = c.A1;
    if (c.V0 == 0) goto label6;
    c.A1 = c.A1 - 1;
    goto label3;
label6:
    c.A1 = c.A1 - 1;
// Reached with or without a match. The word at +0x34 of the object at root+0xC indexes a table of
// 4-byte pointers at 0x800E036C (index 3 reads 0x800E0378). The word that pointer addresses is
// stored at record+4, whose bytes func_80013B88 uses.
label7:
    Interrupts.Poll(c, m);
    c.V0 = 528482304;
    c.A0 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.A0 + 0xC);
    c.V1 = 0x800E0000;
    c.V0 = mem.ReadU32(c.V0 + 0x34);
    c.V1 = c.V1 + 0x36C;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V0 = mem.ReadU32(c.V0);
    c.V0 = mem.ReadU32(c.V0);
    mem.WriteU32(c.S2 + 0x4, c.V0);
    // The state byte picks the start value: a nonzero byte stores 0x80 at record+0, and zero
    // stores 0.
    c.V1 = mem.ReadU32(c.A0 + 0xC);
    c.V0 = 0x800F0000;
    c.V1 = mem.ReadU32(c.V1 + 0x30);
    c.V0 = c.V0 - 0x16D4;
    c.V1 = c.V1 + c.V0;
    c.V0 = mem.ReadU8(c.V1 + 0x8);
    if (c.V0 != 0) goto label2;
    c.V0 = 0x80;
    goto label8;
label2:
    c.V0 = 0x80;
    mem.WriteU32(c.S2 + 0x0, c.V0);
    goto done;
// On a match, the entry's bytes at +0x10..+0x12 are multiplied by 16 (0x0C becomes 0xC0) into
// three halfwords at SP+0x10. func_800A7A3C receives that buffer together with record+0x4C.
label5:
    c.V0 = mem.ReadU8(c.S0 + 0x10);
    c.V0 = c.V0 << 4;
    mem.WriteU16(c.SP + 0x10, (ushort)(c.V0));
    c.V0 = mem.ReadU8(c.S0 + 0x11);
    c.A0 = c.SP + 0x10;
    c.V0 = c.V0 << 4;
    mem.WriteU16(c.SP + 0x12, (ushort)(c.V0));
    c.V0 = mem.ReadU8(c.S0 + 0x12);
    c.A1 = c.S2 + 0x4C;
    c.V0 = c.V0 << 4;
    mem.WriteU16(c.SP + 0x14, (ushort)(c.V0));
    c.RA = 0x80013B48;
    MediEvil_game.func_800A7A3C(c, m);
    // The entry's signed halfwords at +0x14..+0x18 are widened to words and replace the copied
    // values at record+0x60..+0x68; control then rejoins the shared tail.
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S0 + 0x14);
    mem.WriteU32(c.S2 + 0x60, c.V0);
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S0 + 0x16);
    mem.WriteU32(c.S2 + 0x64, c.V0);
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S0 + 0x18);
    mem.WriteU32(c.S2 + 0x68, c.V0);
    goto label7;
label8:
    mem.WriteU32(c.S2 + 0x0, 0);
done:
    c.RA = mem.ReadU32(c.SP + 36);
    c.S2 = mem.ReadU32(c.SP + 32);
    c.S1 = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 40;
}

/// <summary>
/// Called repeatedly on the record at root+0x90. While the object pointer at +8 is zero, it creates
/// the object unless the state byte is zero, then returns. Once the object exists, it updates the
/// word at +0 and the object's +8 halfword, and rewrites 16 entries in the buffer at object+0x24.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80013B88(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 72;
    mem.WriteU32(c.SP + 60, c.S3);
    c.S3 = 528482304;
    c.V1 = mem.ReadU32(c.S3 + 0xA4);
    mem.WriteU32(c.SP + 68, c.RA);
    mem.WriteU32(c.SP + 64, c.S4);
    mem.WriteU32(c.SP + 56, c.S2);
    mem.WriteU32(c.SP + 52, c.S1);
    mem.WriteU32(c.SP + 48, c.S0);
    c.S2 = mem.ReadU32(c.V1 + 0x90);
    c.V0 = mem.ReadU32(c.S2 + 0x8);
    if (c.V0 != 0) goto label0;
    // A state byte of zero creates nothing, so a later call checks again.
    c.V0 = mem.ReadU32(c.V1 + 0xC);
    c.V1 = 0x800F0000;
    c.V0 = mem.ReadU32(c.V0 + 0x30);
    c.V1 = c.V1 - 0x16D4;
    c.V1 = c.V0 + c.V1;
    c.V0 = mem.ReadU8(c.V1 + 0x8);
    if (c.V0 != 0) goto label1;
    c.S4 = 1;
    goto done;
// State 1 is set to 2 before the three calls below, so they run once per func_80014078 request.
// Other nonzero states go straight to creation.
label1:
    c.S4 = 1;
    if (c.V0 == c.S4) goto label3;
    c.A0 = 0x80;
    goto label4;
label3:
    c.A0 = 0x80;
    c.V0 = 2;
    mem.WriteU8(c.V1 + 0x8, (byte)(c.V0));
    c.RA = 0x80013BFC;
    Dispatcher.Call(c, m, 0x8001381C);
    c.A0 = 0x76;
    c.A1 = 0;
    c.A2 = c.A1;
    c.A3 = c.A1;
    mem.WriteU32(c.SP + 0x10, 0);
    c.RA = 0x80013C14;
    MediEvil_game.func_80066E28(c, m);
    c.A0 = 0x87;
    c.A1 = c.S4;
    c.RA = 0x80013C20;
    MediEvil_game.func_80048548(c, m);
    c.A0 = 0x80;
// The record's word at +4 is stored at 0x80016ECC; func_80025BD8 later gets 0x80016EC4, 8 bytes
// before it, and its result becomes record+8.
label4:
    c.A1 = 0;
    c.V0 = mem.ReadU32(c.S2 + 0x4);
    c.S1 = 0x80010000;
    mem.WriteU32(c.S1 + 0x6ECC, c.V0);
    c.S1 = c.S1 + 0x6ECC;
    c.RA = 0x80013C3C;
    MediEvil_game.func_800A403C(c, m);
    // The result of func_800A403C(0x80, 0) stays in S0 for func_8005C354, func_80025BD8 and
    // func_800A42B4. The words at SP+0x10..+0x1C are func_8005C354's stack arguments.
    c.A0 = 0x80010000;
    c.A0 = c.A0 + 0x6EE0;
    c.S0 = c.V0;
    c.A1 = c.S0;
    c.A2 = 0x10;
    c.A3 = 0x64;
    c.V0 = 0xFA;
    mem.WriteU32(c.SP + 0x10, c.V0);
    mem.WriteU32(c.SP + 0x14, 0);
    mem.WriteU32(c.SP + 0x18, 0);
    mem.WriteU32(c.SP + 0x1C, 0);
    c.RA = 0x80013C6C;
    MediEvil_game.func_8005C354(c, m);
    c.A0 = c.S0;
    c.A1 = 0x10;
    c.A2 = c.S1 - 0x8;
    c.RA = 0x80013C7C;
    MediEvil_game.func_80025BD8(c, m);
    c.A0 = c.S0;
    mem.WriteU32(c.S2 + 0x8, c.V0);
    c.RA = 0x80013C88;
    MediEvil_game.func_800A42B4(c, m);
    // Links the new object to root+0x10 and sets its +8 halfword to 0 and its +0xA halfword to 2;
    // the update path rewrites both on later calls.
    c.V0 = mem.ReadU32(c.S3 + 0xA4);
    c.V1 = mem.ReadU32(c.S2 + 0x8);
    c.V0 = c.V0 + 0x10;
    mem.WriteU32(c.V1 + 0xC, c.V0);
    c.V0 = mem.ReadU32(c.S2 + 0x8);
    mem.WriteU16(c.V0 + 0x8, (ushort)(0));
    c.V1 = mem.ReadU32(c.S2 + 0x8);
    c.V0 = 2;
    mem.WriteU16(c.V1 + 0xA, (ushort)(c.V0));
    // Builds an argument block at SP+0x20: the bytes 3, 6, 1 and 0, the word -1, then the record's
    // bytes +4..+6 divided by 4 (200 becomes 50).
    c.V0 = 3;
    mem.WriteU8(c.SP + 0x20, (byte)(c.V0));
    c.V0 = 6;
    mem.WriteU8(c.SP + 0x21, (byte)(c.V0));
    c.V0 = 0xFFFFFFFF;
    mem.WriteU8(c.SP + 0x22, (byte)(c.S4));
    mem.WriteU8(c.SP + 0x23, 0);
    mem.WriteU32(c.SP + 0x24, c.V0);
    c.V0 = mem.ReadU8(c.S2 + 0x4);
    c.V0 = c.V0 >> 2;
    mem.WriteU8(c.SP + 0x28, (byte)(c.V0));
    c.V0 = mem.ReadU8(c.S2 + 0x5);
    c.A0 = 0x4C;
    c.V0 = c.V0 >> 2;
    mem.WriteU8(c.SP + 0x29, (byte)(c.V0));
    c.V0 = mem.ReadU8(c.S2 + 0x6);
    c.A1 = 0;
    c.V0 = c.V0 >> 2;
    mem.WriteU8(c.SP + 0x2A, (byte)(c.V0));
    // The result of func_800A403C(0x4C, 0) is kept at record+0x6C with its first halfword set to
    // 8. It goes to func_800534A4 with the block and record+0x4C, and func_80013EAC later hands it
    // to func_80053A48.
    c.RA = 0x80013D04;
    MediEvil_game.func_800A403C(c, m);
    c.A0 = c.SP + 0x20;
    c.V1 = 8;
    mem.WriteU32(c.S2 + 0x6C, c.V0);
    mem.WriteU16(c.V0, (ushort)(c.V1));
    c.A1 = mem.ReadU32(c.S2 + 0x6C);
    c.A2 = c.S2 + 0x4C;
    c.RA = 0x80013D20;
    MediEvil_game.func_800534A4(c, m);
    goto done;
// The word at +0 rises by one per call while below 128, unless bit 0 of the word at
// 0x800F0000-0x11E4 is set. A start value of 0x80 never rises.
label0:
    c.V1 = mem.ReadU32(c.S2 + 0x0);
    c.V0 = (int)(c.V1) < 128 ? 1u : 0u;
    if (c.V0 == 0) goto label5;
    c.V0 = 0x800F0000;
    c.V0 = mem.ReadU32(c.V0 - 0x11E4);
    c.V0 = c.V0 & 1;
    if (c.V0 != 0) goto label6;
    c.V0 = 528482304;
    c.V0 = c.V1 + 0x1;
    mem.WriteU32(c.S2 + 0x0, c.V0);
    goto label6;
label5:
    c.V0 = 0x800F0000;
label6:
    c.V0 = 528482304;
    c.V1 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU16(c.V1 + 0x62);
    c.V0 = c.V0 + 0x1;
    mem.WriteU16(c.V1 + 0x62, (ushort)(c.V0));
    c.V1 = 0x800E0000;
    c.A0 = c.V1 + 0x11E0;
    c.V0 = c.V0 << 9;
    c.V0 = c.V0 & 0x3E00;
    c.V0 = c.V0 + c.A0;
    c.V0 = mem.ReadU16(c.V0 + 0x0);
    c.V1 = mem.ReadU32(c.S2 + 0x0);
    // Shifting left by 16 and then arithmetically right by 25 takes the halfword's top 9 bits as a
    // signed value (0x1000 gives 8, 0xFF80 gives -1). The sum with +0 is clamped below at 0 and
    // stored in the object's +8 halfword.
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)(c.V0) >> 25);
    c.V1 = c.V1 + c.V0;
    c.T0 = 0;
    if ((int)(c.V1) >= 0) goto label8;
    c.V1 = 0;
label8:
    c.T1 = c.A0;
    c.A2 = c.S2;
    c.V0 = mem.ReadU32(c.S2 + 0x8);
    c.A3 = 4;
    mem.WriteU16(c.V0 + 0x8, (ushort)(c.V1));
// Runs exactly 16 times with T0 = 0..15, A2 = record + 2*T0 and A3 = 4 + 4*T0. Entry i is written
// at the buffer from object+0x24, plus 4 + 4*i, and only its first three bytes change.
loop_9:
    Interrupts.Poll(c, m);
    // Each phase adds its step and wraps at 0x1000 (0xFF0 + 0x20 gives 0x010). The table halfword
    // at T1 + phase*4 yields its signed high byte as A1, in the range -128..127.
    c.V0 = mem.ReadU16(c.A2 + 0xC);
    c.V1 = mem.ReadU16(c.A2 + 0x2C);
    c.A0 = mem.ReadU32(c.S2 + 0x8);
    c.V0 = c.V0 + c.V1;
    c.A0 = mem.ReadU32(c.A0 + 0x24);
    c.V0 = c.V0 & 0xFFF;
    mem.WriteU16(c.A2 + 0xC, (ushort)(c.V0));
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.T1;
    c.V0 = mem.ReadU16(c.V0 + 0x0);
    c.V1 = mem.ReadU8(c.S2 + 0x4);
    c.V0 = c.V0 << 16;
    c.A1 = (uint)((int)(c.V0) >> 24);
    // Each of the record's bytes +4..+6, plus A1, is clamped to 0..255 before storing: 200 + 100
    // gives 255, and 20 - 50 gives 0.
    c.V1 = c.V1 + c.A1;
    c.V0 = (int)(c.V1) < 256 ? 1u : 0u;
    if (c.V0 != 0) goto label10;
    c.A0 = c.A0 + c.A3;
    c.V1 = 0xFF;
    goto label11;
label10:
    c.A0 = c.A0 + c.A3;
label11:
    if ((int)(c.V1) >= 0) goto label12;
    c.V1 = 0;
label12:
    mem.WriteU8(c.A0 + 0x0, (byte)(c.V1));
    c.V0 = mem.ReadU8(c.S2 + 0x5);
    c.V1 = c.V0 + c.A1;
    c.V0 = (int)(c.V1) < 256 ? 1u : 0u;
    if (c.V0 != 0) goto label13;
    c.V1 = 0xFF;
label13:
    if ((int)(c.V1) >= 0) goto label14;
    c.V1 = 0;
label14:
    mem.WriteU8(c.A0 + 0x1, (byte)(c.V1));
    c.V0 = mem.ReadU8(c.S2 + 0x6);
    c.V1 = c.V0 + c.A1;
    c.V0 = (int)(c.V1) < 256 ? 1u : 0u;
    if (c.V0 != 0) goto label15;
    c.V1 = 0xFF;
label15:
    if ((int)(c.V1) >= 0) goto label16;
    c.V1 = 0;
label16:
    mem.WriteU8(c.A0 + 0x2, (byte)(c.V1));
    c.A2 = c.A2 + 0x2;
    c.T0 = c.T0 + 1;
    c.V0 = (int)(c.T0) < 16 ? 1u : 0u;
    if (c.V0 == 0) goto label17;
    c.A3 = c.A3 + 0x4;
    goto loop_9;
// After the 16 entries, the object's +0xA halfword is set back to 2.
label17:
    c.A3 = c.A3 + 0x4;
    c.V1 = mem.ReadU32(c.S2 + 0x8);
    c.V0 = 2;
    mem.WriteU16(c.V1 + 0xA, (ushort)(c.V0));
done:
    c.RA = mem.ReadU32(c.SP + 0x44);
    c.S4 = mem.ReadU32(c.SP + 0x40);
    c.S3 = mem.ReadU32(c.SP + 0x3C);
    c.S2 = mem.ReadU32(c.SP + 0x38);
    c.S1 = mem.ReadU32(c.SP + 0x34);
    c.S0 = mem.ReadU32(c.SP + 0x30);
    c.SP = c.SP + 0x48;
}

/// <summary>
/// Repeats the last steps of func_80013B88's creation path. V0 must hold the func_800A403C result,
/// S2 the record, and SP that method's 72-byte frame with the argument block at SP+0x20; that frame
/// is popped on exit.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80013D04_la(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.A0 = c.SP + 0x20;
    c.V1 = 8;
    mem.WriteU32(c.S2 + 0x6C, c.V0);
    mem.WriteU16(c.V0, (ushort)(c.V1));
    c.A1 = mem.ReadU32(c.S2 + 0x6C);
    c.A2 = c.S2 + 0x4C;
    c.RA = 0x80013D20;
    MediEvil_game.func_800534A4(c, m);
    c.RA = mem.ReadU32(c.SP + 0x44);
    c.S4 = mem.ReadU32(c.SP + 0x40);
    c.S3 = mem.ReadU32(c.SP + 0x3C);
    c.S2 = mem.ReadU32(c.SP + 0x38);
    c.S1 = mem.ReadU32(c.SP + 0x34);
    c.S0 = mem.ReadU32(c.SP + 0x30);
    c.SP = c.SP + 0x48;
}

/// <summary>
/// Does nothing when record+8 is zero. Otherwise it sets bit 0x10 in the object's +4 word and
/// clears the pointer, so func_80013B88 creates a new object next time. It then passes record+0x6C
/// to func_80053A48.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80013EAC(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.V0 = 528482304;
    c.V0 = mem.ReadU32(c.V0 + 0xA4);
    c.SP = c.SP - 24;
    mem.WriteU32(c.SP + 16, c.RA);
    c.A1 = mem.ReadU32(c.V0 + 0x90);
    c.V1 = mem.ReadU32(c.A1 + 0x8);
    if (c.V1 == 0) goto label;
    c.V0 = mem.ReadU32(c.V1 + 0x4);
    c.V0 = c.V0 | 0x10;
    mem.WriteU32(c.V1 + 0x4, c.V0);
    c.A0 = mem.ReadU32(c.A1 + 0x6C);
    mem.WriteU32(c.A1 + 0x8, 0);
    c.RA = 0x80013EF0;
    MediEvil_game.func_80053A48(c, m);
label:
    c.RA = mem.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x18;
}

/// <summary>
/// S0 holds the record and S1 the object at root+8 throughout. After func_80047FC8 and
/// func_8004BABC, the stack arguments are built for func_8003C344, and then record+0x24..+0x2C are
/// derived from the root.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80013F00(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 56;
    mem.WriteU32(c.SP + 48, c.S2);
    c.S2 = 528482304;
    c.V0 = mem.ReadU32(c.S2 + 0xA4);
    mem.WriteU32(c.SP + 52, c.RA);
    mem.WriteU32(c.SP + 44, c.S1);
    mem.WriteU32(c.SP + 40, c.S0);
    c.S0 = mem.ReadU32(c.V0 + 0x90);
    c.S1 = mem.ReadU32(c.V0 + 0x8);
    c.RA = 0x80013F2C;
    MediEvil_game.func_80047FC8(c, m);
    c.RA = 0x80013F34;
    MediEvil_game.func_8004BABC(c, m);
    c.A0 = mem.ReadU32(c.S2 + 0xA4);
    c.V1 = mem.ReadU32(c.A0 + 0xC);
    c.V0 = mem.ReadU32(c.V1 + 0x3C);
    // The halfword is copied to root+0x5A only when the signed word at +0x3C of the object at
    // root+0xC is positive.
    if ((int)(c.V0) <= 0) goto label;
    c.V0 = mem.ReadU16(c.V1 + 0x3C);
    mem.WriteU16(c.A0 + 0x5A, (ushort)(c.V0));
label:
    c.V0 = mem.ReadU32(c.S2 + 0xA4);
    c.V0 = mem.ReadU32(c.V0 + 0xC);
    c.V0 = mem.ReadU32(c.V0 + 0x28);
    c.V0 = c.V0 & 0x400;
    if (c.V0 == 0) goto label0;
    c.A0 = 0xF;
    goto label1;
label0:
    c.A0 = 1;
label1:
    c.A1 = 1;
    c.RA = 0x80013F90;
    MediEvil_game.func_80046D74(c, m);
    // The stack arguments are the object's +0x64 word, its signed halfwords +0x5E..+0x62 widened
    // to words, its +0x5A byte, and the record pointer.
    c.V0 = 0x5A;
    mem.WriteU16(c.S0 + 0x34, (ushort)(c.V0));
    c.V0 = mem.ReadU32(c.S1 + 0x64);
    mem.WriteU32(c.SP + 0x10, c.V0);
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 + 0x5E);
    c.A0 = 0x30;
    mem.WriteU32(c.SP + 0x14, c.V0);
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 + 0x60);
    c.A1 = 0x20;
    mem.WriteU32(c.SP + 0x18, c.V0);
    c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 + 0x62);
    c.A2 = 0;
    mem.WriteU32(c.SP + 0x1C, c.V0);
    c.V0 = mem.ReadU8(c.S1 + 0x5A);
    c.A3 = c.A2;
    mem.WriteU32(c.SP + 0x24, c.S0);
    mem.WriteU32(c.SP + 0x20, c.V0);
    c.RA = 0x80013FDC;
    MediEvil_game.func_8003C344(c, m);
    // Each signed halfword at root+0x14, +0x1A and +0x20 is divided by 64 through <<16, >>22
    // (0x0400 gives 16, 0xFFC0 gives -1). The matching word at root+0x24..+0x2C is then added.
    c.V0 = 528482304;
    c.A0 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU16(c.A0 + 0x14);
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)(c.V0) >> 22);
    mem.WriteU32(c.S0 + 0x24, c.V0);
    c.V0 = mem.ReadU16(c.A0 + 0x1A);
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)(c.V0) >> 22);
    mem.WriteU32(c.S0 + 0x28, c.V0);
    c.V0 = mem.ReadU16(c.A0 + 0x20);
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)(c.V0) >> 22);
    mem.WriteU32(c.S0 + 0x2C, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x24);
    c.V1 = mem.ReadU32(c.A0 + 0x24);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x24, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x28);
    c.V1 = mem.ReadU32(c.A0 + 0x28);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x28, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x2C);
    c.V1 = mem.ReadU32(c.A0 + 0x2C);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x2C, c.V0);
    c.RA = mem.ReadU32(c.SP + 0x34);
    c.S2 = mem.ReadU32(c.SP + 0x30);
    c.S1 = mem.ReadU32(c.SP + 0x2C);
    c.S0 = mem.ReadU32(c.SP + 0x28);
    c.SP = c.SP + 0x38;
}

/// <summary>
/// Repeats func_80013F00's tail from the third division onward. V0 must hold root's +0x20 halfword,
/// A0 the root, S0 the record and SP that method's 56-byte frame, which is popped.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80014014_la(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.V0 = (c.V0 << 16);
    c.V0 = (uint)((int)(c.V0) >> 22);
    mem.WriteU32(c.S0 + 0x2C, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x24);
    c.V1 = mem.ReadU32(c.A0 + 0x24);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x24, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x28);
    c.V1 = mem.ReadU32(c.A0 + 0x28);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x28, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x2C);
    c.V1 = mem.ReadU32(c.A0 + 0x2C);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x2C, c.V0);
    c.RA = mem.ReadU32(c.SP + 0x34);
    c.S2 = mem.ReadU32(c.SP + 0x30);
    c.S1 = mem.ReadU32(c.SP + 0x2C);
    c.S0 = mem.ReadU32(c.SP + 0x28);
    c.SP = c.SP + 0x38;
}

/// <summary>
/// The same tail without the division, so record+0x24..+0x2C must already hold the divided values;
/// it adds root+0x24..+0x2C and pops the 56-byte frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80014024_la(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.S0 + 0x24);
    c.V1 = mem.ReadU32(c.A0 + 0x24);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x24, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x28);
    c.V1 = mem.ReadU32(c.A0 + 0x28);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x28, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 0x2C);
    c.V1 = mem.ReadU32(c.A0 + 0x2C);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.S0 + 0x2C, c.V0);
    c.RA = mem.ReadU32(c.SP + 0x34);
    c.S2 = mem.ReadU32(c.SP + 0x30);
    c.S1 = mem.ReadU32(c.SP + 0x2C);
    c.S0 = mem.ReadU32(c.SP + 0x28);
    c.SP = c.SP + 0x38;
}

/// <summary>
/// Uses no frame. The signed byte at root+0x5C decides: 3 clears bit 0x2 of root+0x50, and any
/// other value sets it. A value of 0xE also sets bit 0x400 in the +0x28 word of the object at
/// root+0xC and sets the state byte to 1.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80014078(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.V0 = 528482304;
    c.A0 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.A0 + 0x50);
    c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
    c.A1 = c.V0 | 0x2;
    c.V0 = 3;
    if (c.V1 == c.V0) goto label;
    mem.WriteU32(c.A0 + 0x50, c.A1);
    c.V0 = 0xE;
    if (c.V1 != c.V0) goto label0;
    c.V1 = mem.ReadU32(c.A0 + 0xC);
    c.V0 = mem.ReadU32(c.V1 + 0x28);
    c.V0 = c.V0 | 0x400;
    mem.WriteU32(c.V1 + 0x28, c.V0);
    c.V1 = mem.ReadU32(c.A0 + 0xC);
    c.V0 = 0x800F0000;
    c.V1 = mem.ReadU32(c.V1 + 0x30);
    c.V0 = c.V0 - 0x16D4;
    c.V1 = c.V1 + c.V0;
    c.V0 = 1;
    mem.WriteU8(c.V1 + 0x8, (byte)(c.V0));
    return;
label:
    c.V0 = 0xFFFFFFFD;
    c.V0 = c.A1 & c.V0;
    mem.WriteU32(c.A0 + 0x50, c.V0);
label0:
    ;
}

/// <summary>
/// Calls func_80048DB8 with 0, the record, root+0x10 and record+0x24. A nonzero result triggers
/// func_80046D74(3, 1); either way V0 is 0 on return.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800140F4(CpuContext c, IMemory m)
{
PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 24;
    c.V0 = 528482304;
    c.A2 = mem.ReadU32(c.V0 + 0xA4);
    c.A0 = 0;
    mem.WriteU32(c.SP + 16, c.RA);
    c.A1 = mem.ReadU32(c.A2 + 0x90);
    c.A2 = c.A2 + 0x10;
    c.A3 = c.A1 + 0x24;
    c.RA = 0x80014118;
    MediEvil_game.func_80048DB8(c, m);
    if (c.V0 != 0) goto label;
    c.A0 = 3;
    goto label0;
label:
    c.A0 = 3;
    c.A1 = 1;
    c.RA = 0x80014128;
    MediEvil_game.func_80046D74(c, m);
label0:
    c.RA = mem.ReadU32(c.SP + 0x10);
    c.V0 = 0;
    c.SP = c.SP + 0x18;
}

} // class
} // namespace
