/*
 * Per-element continuations of a loop over 40-byte records, plus three routines that drive a small
 * record owned by the object whose pointer is stored at 0x1F800000+164. Five of the methods share
 * one tail. Some of them first compute three clamped bytes from a source word and write four
 * 16-bit (x,y) corners. Each of the five links the record into a chain, advances A3, S4, A1 and S1
 * by 40, and either re-enters the loop at 0x80089434 or restores S0–S7 and RA and releases the
 * 80-byte frame. func_800897E0 initialises the three halfwords at the object's +144 pointer,
 * func_80089844 updates them on each call, and func_80089904 runs a sequence of calls and caps a
 * counter reached through GP.
 */
namespace Recompiled
{
  using System.Runtime.CompilerServices;
  using ZalriVel.Runtime;
  using ZalriVel.Runtime.Context;
  using ZalriVel.Runtime.Memory;

  public static partial class MediEvil_game
  {
    // 0x800895FC: void func_800895FC(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800895FC(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // The word at A3 is doubled, compared unsigned against 65 and clamped to 64 before being
      // stored as the byte at A1-22; e.g. 20 gives 40, while 40 gives 80 and is clamped to 64. The
      // shift can wrap, so 0x80000000 doubles to 0 and is stored unclamped.
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 1;
      c.V0 = (uint)(((uint)c.V1 < (uint)65) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 64;
      }
      p.WriteU8(c.A1 - 22, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 1;
      c.V0 = (uint)(((uint)c.V1 < (uint)65) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 64;
      }
      p.WriteU8(c.A1 - 21, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      // The third byte uses four times the word with a ceiling of 96: 20 gives 80, 30 gives 120
      // and is clamped to 96.
      c.V1 = c.V0 << 2;
      c.V0 = (uint)(((uint)c.V1 < (uint)97) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 96;
      }
      p.WriteU8(c.A1 - 20, (byte)c.V1);
      // The centre X is the halfword at SP+24 and the centre Y is at SP+26; T0 is the half-width
      // and A0 the half-height. The four (x,y) pairs, 8 bytes apart, are (X-T0,Y-A0) at A1-18,
      // (X+T0,Y-A0) at A1-10, (X-T0,Y+A0) at A1-2 and (X+T0,Y+A0) at A1+6; e.g. X=100 with T0=8
      // gives 92 and 108. Only the low 16 bits are kept.
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 - c.T0;
      p.WriteU16(c.A1 - 18, (ushort)c.V0);
      p.WriteU16(c.A1 - 2, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 + c.T0;
      p.WriteU16(c.A1 - 10, (ushort)c.V0);
      p.WriteU16(c.A1 + 6, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 - c.A0;
      p.WriteU16(c.A1 - 16, (ushort)c.V0);
      p.WriteU16(c.A1 - 8, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 + c.A0;
      p.WriteU16(c.A1 + 8, (ushort)c.V0);
      p.WriteU16(c.A1 + 0, (ushort)c.V0);
      // The index at SP+32 is scaled by 4 into the table whose base is at 0x1F800000+156. The
      // record at S1 takes the T1-selected bits of that slot and keeps its own T2-selected bits.
      // The slot then takes S1's T1-selected bits, so S1 becomes the new head of that slot's
      // chain. The slot must be read before it is overwritten.
      c.A0 = p.ReadU32(c.SP + 32);
      c.V0 = 0x1F800000;
      c.V0 = p.ReadU32(c.V0 + 156);
      c.V1 = p.ReadU32(c.S1 + 0);
      c.A0 = c.A0 << 2;
      c.A0 = c.A0 + c.V0;
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.V1 & c.T2;
      c.V0 = c.V0 & c.T1;
      c.V1 = c.V1 | c.V0;
      p.WriteU32(c.S1 + 0, c.V1);
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.S1 & c.T1;
      c.V0 = c.V0 & c.T2;
      c.V0 = c.V0 | c.V1;
      p.WriteU32(c.A0 + 0, c.V0);
      // Every per-record pointer moves by the 40-byte stride together, so the next pass addresses
      // the next record.
      c.A3 = c.A3 + 40;
      c.S4 = c.S4 + 40;
      c.A1 = c.A1 + 40;
      c.S1 = c.S1 + 40;
      // S2 counts the passes remaining and is tested before the decrement: with S2=2 the loop runs
      // again twice and exits on the third test, when S2 is 0.
      c.V0 = c.S2;
      if (c.V0 != 0)
      {
          c.S2 = c.S2 - 1;
          Dispatcher.Call(c, m, 0x80089434u);
          return;
      }
      c.S2 = c.S2 - 1;
      // Restores S0–S7 and RA from the 80-byte frame that the loop head set up, so the loop's
      // caller sees its registers unchanged.
      c.RA = p.ReadU32(c.SP + 72);
      c.S7 = p.ReadU32(c.SP + 68);
      c.S6 = p.ReadU32(c.SP + 64);
      c.S5 = p.ReadU32(c.SP + 60);
      c.S4 = p.ReadU32(c.SP + 56);
      c.S3 = p.ReadU32(c.SP + 52);
      c.S2 = p.ReadU32(c.SP + 48);
      c.S1 = p.ReadU32(c.SP + 44);
      c.S0 = p.ReadU32(c.SP + 40);
      c.SP = c.SP + 80;
    }

    // 0x8008965C: void func_8008965C(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008965C(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // Same steps as func_800895FC but with different scales: the first two bytes are the word
      // shifted left by 4 and clamped to 96, and the third is shifted left by 3 and clamped to 64.
      // For a word of 5 that gives 80, 80 and 40.
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 4;
      c.V0 = (uint)(((uint)c.V1 < (uint)97) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 96;
      }
      p.WriteU8(c.A1 - 22, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 4;
      c.V0 = (uint)(((uint)c.V1 < (uint)97) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 96;
      }
      p.WriteU8(c.A1 - 21, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 3;
      c.V0 = (uint)(((uint)c.V1 < (uint)65) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 64;
      }
      p.WriteU8(c.A1 - 20, (byte)c.V1);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 - c.T0;
      p.WriteU16(c.A1 - 18, (ushort)c.V0);
      p.WriteU16(c.A1 - 2, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 + c.T0;
      p.WriteU16(c.A1 - 10, (ushort)c.V0);
      p.WriteU16(c.A1 + 6, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 - c.A0;
      p.WriteU16(c.A1 - 16, (ushort)c.V0);
      p.WriteU16(c.A1 - 8, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 + c.A0;
      p.WriteU16(c.A1 + 8, (ushort)c.V0);
      p.WriteU16(c.A1 + 0, (ushort)c.V0);
      // From here the corner writes, chain splice, pointer advance and loop test are identical to
      // func_800895FC.
      c.A0 = p.ReadU32(c.SP + 32);
      c.V0 = 0x1F800000;
      c.V0 = p.ReadU32(c.V0 + 156);
      c.V1 = p.ReadU32(c.S1 + 0);
      c.A0 = c.A0 << 2;
      c.A0 = c.A0 + c.V0;
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.V1 & c.T2;
      c.V0 = c.V0 & c.T1;
      c.V1 = c.V1 | c.V0;
      p.WriteU32(c.S1 + 0, c.V1);
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.S1 & c.T1;
      c.V0 = c.V0 & c.T2;
      c.V0 = c.V0 | c.V1;
      p.WriteU32(c.A0 + 0, c.V0);
      c.A3 = c.A3 + 40;
      c.S4 = c.S4 + 40;
      c.A1 = c.A1 + 40;
      c.S1 = c.S1 + 40;
      c.V0 = c.S2;
      if (c.V0 != 0)
      {
          c.S2 = c.S2 - 1;
          Dispatcher.Call(c, m, 0x80089434u);
          return;
      }
      c.S2 = c.S2 - 1;
      c.RA = p.ReadU32(c.SP + 72);
      c.S7 = p.ReadU32(c.SP + 68);
      c.S6 = p.ReadU32(c.SP + 64);
      c.S5 = p.ReadU32(c.SP + 60);
      c.S4 = p.ReadU32(c.SP + 56);
      c.S3 = p.ReadU32(c.SP + 52);
      c.S2 = p.ReadU32(c.SP + 48);
      c.S1 = p.ReadU32(c.SP + 44);
      c.S0 = p.ReadU32(c.SP + 40);
      c.SP = c.SP + 80;
    }

    // 0x800896A8: void func_800896A8(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800896A8(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // Variant scaling: the byte at A1-22 is the word times 16 with a ceiling of 96, and the
      // bytes at A1-21 and A1-20 are the word times 4 with a ceiling of 64.
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 4;
      c.V0 = (uint)(((uint)c.V1 < (uint)97) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 96;
      }
      p.WriteU8(c.A1 - 22, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 2;
      c.V0 = (uint)(((uint)c.V1 < (uint)65) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 64;
      }
      p.WriteU8(c.A1 - 21, (byte)c.V1);
      c.V0 = p.ReadU32(c.A3);
      c.V1 = c.V0 << 2;
      c.V0 = (uint)(((uint)c.V1 < (uint)65) ? 1 : 0);
      if (c.V0 == 0)
      {
          c.V1 = 64;
      }
      p.WriteU8(c.A1 - 20, (byte)c.V1);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 - c.T0;
      p.WriteU16(c.A1 - 18, (ushort)c.V0);
      p.WriteU16(c.A1 - 2, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 + c.T0;
      p.WriteU16(c.A1 - 10, (ushort)c.V0);
      p.WriteU16(c.A1 + 6, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 - c.A0;
      p.WriteU16(c.A1 - 16, (ushort)c.V0);
      p.WriteU16(c.A1 - 8, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 + c.A0;
      p.WriteU16(c.A1 + 8, (ushort)c.V0);
      p.WriteU16(c.A1 + 0, (ushort)c.V0);
      c.A0 = p.ReadU32(c.SP + 32);
      c.V0 = 0x1F800000;
      c.V0 = p.ReadU32(c.V0 + 156);
      c.V1 = p.ReadU32(c.S1 + 0);
      c.A0 = c.A0 << 2;
      c.A0 = c.A0 + c.V0;
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.V1 & c.T2;
      c.V0 = c.V0 & c.T1;
      c.V1 = c.V1 | c.V0;
      p.WriteU32(c.S1 + 0, c.V1);
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.S1 & c.T1;
      c.V0 = c.V0 & c.T2;
      c.V0 = c.V0 | c.V1;
      p.WriteU32(c.A0 + 0, c.V0);
      c.A3 = c.A3 + 40;
      c.S4 = c.S4 + 40;
      c.A1 = c.A1 + 40;
      c.S1 = c.S1 + 40;
      c.V0 = c.S2;
      if (c.V0 != 0)
      {
          c.S2 = c.S2 - 1;
          Dispatcher.Call(c, m, 0x80089434u);
          return;
      }
      c.S2 = c.S2 - 1;
      c.RA = p.ReadU32(c.SP + 72);
      c.S7 = p.ReadU32(c.SP + 68);
      c.S6 = p.ReadU32(c.SP + 64);
      c.S5 = p.ReadU32(c.SP + 60);
      c.S4 = p.ReadU32(c.SP + 56);
      c.S3 = p.ReadU32(c.SP + 52);
      c.S2 = p.ReadU32(c.SP + 48);
      c.S1 = p.ReadU32(c.SP + 44);
      c.S0 = p.ReadU32(c.SP + 40);
      c.SP = c.SP + 80;
    }

    // 0x80089708: void func_80089708(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089708(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // Entry for records that keep their existing three bytes: only the rectangle corners, the
      // chain splice and the loop step are done.
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 - c.T0;
      p.WriteU16(c.A1 - 18, (ushort)c.V0);
      p.WriteU16(c.A1 - 2, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 24);
      c.V0 = c.V0 + c.T0;
      p.WriteU16(c.A1 - 10, (ushort)c.V0);
      p.WriteU16(c.A1 + 6, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 - c.A0;
      p.WriteU16(c.A1 - 16, (ushort)c.V0);
      p.WriteU16(c.A1 - 8, (ushort)c.V0);
      c.V0 = p.ReadU16(c.SP + 26);
      c.V0 = c.V0 + c.A0;
      p.WriteU16(c.A1 + 8, (ushort)c.V0);
      p.WriteU16(c.A1 + 0, (ushort)c.V0);
      c.A0 = p.ReadU32(c.SP + 32);
      c.V0 = 0x1F800000;
      c.V0 = p.ReadU32(c.V0 + 156);
      c.V1 = p.ReadU32(c.S1 + 0);
      c.A0 = c.A0 << 2;
      c.A0 = c.A0 + c.V0;
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.V1 & c.T2;
      c.V0 = c.V0 & c.T1;
      c.V1 = c.V1 | c.V0;
      p.WriteU32(c.S1 + 0, c.V1);
      c.V0 = p.ReadU32(c.A0 + 0);
      c.V1 = c.S1 & c.T1;
      c.V0 = c.V0 & c.T2;
      c.V0 = c.V0 | c.V1;
      p.WriteU32(c.A0 + 0, c.V0);
      c.A3 = c.A3 + 40;
      c.S4 = c.S4 + 40;
      c.A1 = c.A1 + 40;
      c.S1 = c.S1 + 40;
      c.V0 = c.S2;
      if (c.V0 != 0)
      {
          c.S2 = c.S2 - 1;
          Dispatcher.Call(c, m, 0x80089434u);
          return;
      }
      c.S2 = c.S2 - 1;
      c.RA = p.ReadU32(c.SP + 72);
      c.S7 = p.ReadU32(c.SP + 68);
      c.S6 = p.ReadU32(c.SP + 64);
      c.S5 = p.ReadU32(c.SP + 60);
      c.S4 = p.ReadU32(c.SP + 56);
      c.S3 = p.ReadU32(c.SP + 52);
      c.S2 = p.ReadU32(c.SP + 48);
      c.S1 = p.ReadU32(c.SP + 44);
      c.S0 = p.ReadU32(c.SP + 40);
      c.SP = c.SP + 80;
    }

    // 0x80089798: void func_80089798(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089798(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // Shortest entry: the record is neither written nor linked, and the pointers still advance
      // so the loop stays in step.
      c.A3 = c.A3 + 40;
      c.S4 = c.S4 + 40;
      c.A1 = c.A1 + 40;
      c.S1 = c.S1 + 40;
      c.V0 = c.S2;
      if (c.V0 != 0)
      {
          c.S2 = c.S2 - 1;
          Dispatcher.Call(c, m, 0x80089434u);
          return;
      }
      c.S2 = c.S2 - 1;
      c.RA = p.ReadU32(c.SP + 72);
      c.S7 = p.ReadU32(c.SP + 68);
      c.S6 = p.ReadU32(c.SP + 64);
      c.S5 = p.ReadU32(c.SP + 60);
      c.S4 = p.ReadU32(c.SP + 56);
      c.S3 = p.ReadU32(c.SP + 52);
      c.S2 = p.ReadU32(c.SP + 48);
      c.S1 = p.ReadU32(c.SP + 44);
      c.S0 = p.ReadU32(c.SP + 40);
      c.SP = c.SP + 80;
    }

    // 0x800897E0: void func_800897E0(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800897E0(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      c.V0 = 0x1F800000;
      // The object pointer is loaded before the frame is pushed, and its +144 record pointer is
      // held in S0 so it survives the three calls.
      c.V0 = p.ReadU32(c.V0 + 164);
      c.SP = c.SP - 24;
      p.WriteU32(c.SP + 20, c.RA);
      p.WriteU32(c.SP + 16, c.S0);
      c.S0 = p.ReadU32(c.V0 + 144);
      c.RA = 0x80089800;
      func_80047FC8(c, m);
      // A1 is copied from A0, so func_80046D74 receives 1 in both arguments.
      c.A0 = 1;
      c.A1 = c.A0;
      c.RA = 0x8008980C;
      func_80046D74(c, m);
      c.A1 = 0;
      c.A0 = 0x1F800000;
      c.A0 = p.ReadU32(c.A0 + 164);
      c.A2 = c.A1;
      c.RA = 0x80089820;
      func_800361B4(c, m);
      // V0 here is func_800361B4's result. The +144 record ends up with its limit (the halfword at
      // that result +16) at +0, a count of 2 at +2 and a step of 0 at +4, which is the state
      // func_80089844 expects.
      c.V1 = p.ReadU16(c.V0 + 16);
      c.V0 = 2;
      p.WriteU16(c.S0 + 2, (ushort)c.V0);
      p.WriteU16(c.S0 + 4, (ushort)0);
      p.WriteU16(c.S0 + 0, (ushort)c.V1);
      c.RA = p.ReadU32(c.SP + 20);
      c.S0 = p.ReadU32(c.SP + 16);
      c.SP = c.SP + 24;
    }

    // 0x80089844: int func_80089844(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089844(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      c.V1 = 0x1F800000;
      c.V1 = p.ReadU32(c.V1 + 164);
      c.SP = c.SP - 24;
      p.WriteU32(c.SP + 20, c.RA);
      p.WriteU32(c.SP + 16, c.S0);
      c.A0 = p.ReadU32(c.V1 + 144);
      // The halfword at +0 is read sign-extended as the limit. The step at +4 grows by 3 on every
      // call, and the new position is the word at object+40 plus the signed step.
      c.V0 = p.ReadU16(c.A0 + 4);
      c.A1 = (uint)(short)p.ReadU16(c.A0 + 0);
      c.V0 = c.V0 + 3;
      p.WriteU16(c.A0 + 4, (ushort)c.V0);
      c.V0 = c.V0 << 16;
      c.V1 = p.ReadU32(c.V1 + 40);
      c.V0 = (uint)((int)c.V0 >> 16);
      c.S0 = c.V1 + c.V0;
      // The limit applies only when it is below the new position. Otherwise the position is stored
      // unchanged.
      c.V0 = (uint)((int)c.A1 < (int)c.S0 ? 1 : 0);
      if (c.V0 != 0)
      {
          c.V0 = p.ReadU16(c.A0 + 2);
          c.V0 = c.V0 - 1;
          // The count at +2 is tested as a signed 16-bit value after the decrement. With the
          // initial count of 2, the first crossing reverses the step and the second takes the
          // branch below.
          p.WriteU16(c.A0 + 2, (ushort)c.V0);
          c.V0 = c.V0 << 16;
          if ((int)c.V0 <= 0)
          {
              // Final crossing: the position is pinned to the limit, func_80046D74 is called with
              // 2 and 1, and 90 is written to object+98.
              c.S0 = c.A1;
              c.A0 = 2;
              c.A1 = 1;
              c.RA = 0x800898D0;
              func_80046D74(c, m);
              c.V1 = 0x1F800000;
              c.V1 = p.ReadU32(c.V1 + 164);
              c.V0 = 90;
              p.WriteU16(c.V1 + 98, (ushort)c.V0);
          }
          else
          {
              c.S0 = c.A1;
              c.V0 = p.ReadU16(c.A0 + 4);
              c.V0 = c.V0 << 16;
              // The step is halved by an arithmetic shift and negated: 8 becomes -4 and -7 becomes
              // 4. The position is pinned to the limit.
              c.V0 = (uint)((int)c.V0 >> 17);
              c.V0 = 0 - c.V0;
              p.WriteU16(c.A0 + 4, (ushort)c.V0);
          }
      }
      c.V0 = 0x1F800000;
      c.V0 = p.ReadU32(c.V0 + 164);
      // Every path writes the resulting position back to object+40 and returns 0 in V0.
      p.WriteU32(c.V0 + 40, c.S0);
      c.RA = p.ReadU32(c.SP + 20);
      c.S0 = p.ReadU32(c.SP + 16);
      c.V0 = 0;
      c.SP = c.SP + 24;
    }

    // 0x80089904: int func_80089904(struct CpuContext* ctx)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089904(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      c.A0 = 0x1F800000;
      c.A0 = p.ReadU32(c.A0 + 164);
      c.SP = c.SP - 32;
      p.WriteU32(c.SP + 24, c.RA);
      // The halfword at object+98 is read signed, so func_8004847C(object, 3) runs here only while
      // that value is negative. func_80089844 sets it to 90.
      c.V0 = (uint)(short)p.ReadU16(c.A0 + 98);
      if ((int)c.V0 < 0)
      {
          c.A1 = 3;
          c.RA = 0x8008992C;
          func_8004847C(c, m);
      }
      c.A0 = 0x1F800000;
      c.A0 = p.ReadU32(c.A0 + 164);
      c.V0 = p.ReadU32(c.A0 + 8);
      // func_800490B0 receives object+36 and the word at +100 of the structure that object+8
      // points to. A zero result skips the whole sequence and the method returns 0.
      c.A1 = p.ReadU32(c.V0 + 100);
      c.A0 = c.A0 + 36;
      c.RA = 0x8008994C;
      func_800490B0(c, m);
      if (c.V0 == 0)
      {
          c.A0 = 74;
      }
      else
      {
          c.A0 = 74;
          c.A1 = 0;
          c.A2 = c.A1;
          c.A3 = c.A1;
          p.WriteU32(c.SP + 16, 0);
          c.RA = 0x80089968;
          func_80066E28(c, m);
          c.A1 = 0;
          c.A2 = c.A1;
          // The word at GP+1384 points to a record whose +0 field rises by 20 on each pass through
          // this branch.
          c.V1 = p.ReadU32(c.GP + 1384);
          c.A3 = 1048576;
          c.V0 = p.ReadU32(c.V1 + 0);
          c.A3 = c.A3 | 24800;
          c.V0 = c.V0 + 20;
          p.WriteU32(c.V1 + 0, c.V0);
          // The sixth stack argument is an address inside that same area 0x800D98BC
          // (0x800E0000-26436). The first argument is the word at that area +1388, and the fifth
          // stack argument is 4096.
          c.V0 = 0x800E0000;
          c.V0 = c.V0 - 26436;
          c.V1 = 4096;
          c.A0 = p.ReadU32(c.V0 + 1388);
          c.V0 = c.V0 + 1128;
          p.WriteU32(c.SP + 16, c.V1);
          p.WriteU32(c.SP + 20, c.V0);
          c.RA = 0x800899A8;
          func_80078208(c, m);
          c.A1 = p.ReadU32(c.GP + 1384);
          c.A0 = p.ReadU32(c.A1 + 0);
          // Totals up to 300 are left alone. Above that, A0 minus 300 times the multiply-high
          // quotient gives the total modulo 300; e.g. 320 leaves 20.
          c.V0 = (uint)((int)c.A0 < 301 ? 1 : 0);
          if (c.V0 != 0)
          {
              c.V0 = 0x1B4E0000;
          }
          else
          {
              c.V0 = 0x1B4E0000;
              c.V0 = c.V0 | 33205;
              long product = ((long)(int)c.A0) * ((long)(int)c.V0);
              c.LO = (uint)product;
              c.HI = (uint)(product >> 32);
              c.V1 = (uint)((int)c.A0 >> 31);
              c.A2 = p.ReadU32(c.A1 + 8);
              c.T0 = c.HI;
              c.V0 = (uint)((int)c.T0 >> 5);
              c.V0 = c.V0 - c.V1;
              c.V1 = c.V0 << 2;
              c.V1 = c.V1 + c.V0;
              c.V0 = c.V1 << 4;
              c.V0 = c.V0 - c.V1;
              c.V0 = c.V0 << 2;
              c.V1 = p.ReadU32(c.A1 + 4);
              c.V0 = c.A0 - c.V0;
              // The remainder is added to +4 and capped at the value in +8, and +0 is reset to
              // 300. For example, +4=5 with +8=99 gives 25, and a sum of 120 would be stored as
              // 99. Totals of 600 or more lose whole multiples of 300.
              c.V1 = c.V1 + c.V0;
              c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
              if (c.V0 == 0)
              {
                  p.WriteU32(c.A1 + 4, c.V1);
              }
              else
              {
                  p.WriteU32(c.A1 + 4, c.V1);
                  c.A2 = c.V1;
              }
              c.V0 = 300;
              p.WriteU32(c.A1 + 4, c.A2);
              p.WriteU32(c.A1 + 0, c.V0);
          }
          // After the counter step, func_80075E30(2) runs and then func_8004847C(object, 3) is
          // called unconditionally. Both returning paths report 0.
          c.A0 = 2;
          c.RA = 0x80089A24;
          func_80075E30(c, m);
          c.A0 = 0x1F800000;
          c.A0 = p.ReadU32(c.A0 + 164);
          c.A1 = 3;
          c.RA = 0x80089A34;
          func_8004847C(c, m);
      }
      c.RA = p.ReadU32(c.SP + 24);
      c.V0 = 0;
      c.SP = c.SP + 32;
    }
  }
}
