/*
 * Updates a record reached through CpuContext registers and PSMemory, and calls game routines on
 * two words stored in it. func_800190B4 uses a counter in the record in S2 to choose between two
 * paths. The short path calls func_80046D74 and copies one table byte. The long path rebuilds the
 * record: a 3x3 halfword grid, twelve halfword triples, position halfwords and two byte buffers.
 * func_80019768 and func_800197E4 find their record through word 144 of the structure at
 * 0x1F800000+164 and pass its words at offsets 52 and 56 to game routines. Offset 232 holds -1
 * when no handle is kept: func_800190B4 fills it only while it is -1, and func_80019768 sets it
 * back to -1 after using it.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_zl {
    
    /// <summary>
    /// Reads V0, S0, S2 and SP as the caller left them. Returns by popping an 80-byte frame that
    /// the caller must already have filled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800190B4_zl(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory.
        PSMemory a = (PSMemory)m;
        // The compare is signed, so 0xFFFFFFFF counts as -1 and takes the counter test. Values of
        // 750 or more go straight to the short path with A0 = 16.
        c.V0 = (int)c.V0 < 750 ? 1u : 0u;
        if (c.V0 == 0u) {
          c.A0 = 16u;
        } else {
          c.A0 = 16u;
          // The counter at S2+244 is incremented here, and its old value picks the path. An old
          // value of 4 (even) stores 5 and takes the short path. An old value of 5 (odd) stores 6
          // and runs the rebuild, so the rebuild happens on alternate calls.
          c.V0 = a.ReadU32(c.S2 + 244u);
          c.V1 = c.V0 & 1u;
          c.V0 = c.V0 + 1u;
          if (c.V1 == 0u) {
            a.WriteU32(c.S2 + 244u, c.V0);
          } else {
            a.WriteU32(c.S2 + 244u, c.V0);
            // On the rebuild path func_80046D74 gets A0 = 19 instead of 16, with A1 = 1 on both
            // paths.
            c.A0 = 19u;
            c.A1 = 1u;
            c.RA = 0x800190E8u;
            MediEvil_game.func_80046D74(c, m);
            // A2 is the structure named by word 164 of S0. Mask 18 sets bits 1 and 4 of its word
            // at offset 80 and leaves the other bits as they were.
            c.A2 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.A2 + 80u);
            c.V0 = c.V0 | 18u;
            a.WriteU32(c.A2 + 80u, c.V0);
            // A value of -1 at S2+232 means no handle is held. Only then is func_80066E28 called,
            // with A0=146, A1=0, A2 pointing 36 bytes into that structure, A3 holding the address
            // of S2+232 and a zero word at SP+16; its V0 result is stored at S2+232. Otherwise the
            // existing value is kept, so repeated rebuilds don't request another.
            c.V1 = a.ReadU32(c.S2 + 232u);
            c.V0 = 4294967295u;
            if (c.V1 != c.V0) {
              c.A0 = 146u;
            } else {
              c.A0 = 146u;
              c.A1 = 0u;
              c.A2 = c.A2 + 36u;
              c.A3 = c.S2 + 232u;
              a.WriteU32(c.SP + 16u, 0u);
              c.RA = 0x80019124u;
              MediEvil_game.func_80066E28(c, m);
              a.WriteU32(c.S2 + 232u, c.V0);
            }
            // V1 is read through S0 before S0 is reused for the constant 4096.
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.S0 = 4096u;
            a.WriteU32(c.S2 + 12u, c.S0);
            a.WriteU32(c.S2 + 16u, 0u);
            a.WriteU32(c.S2 + 20u, c.S0);
            a.WriteU32(c.S2 + 24u, 0u);
            a.WriteU16(c.S2 + 28u, (ushort)(c.S0));
            // The words at offsets 36, 40 and 44 are copied to S2+32..40; the same offsets are
            // read again as halfwords further down.
            c.V0 = a.ReadU32(c.V1 + 36u);
            c.S1 = 0x80020000u;
            a.WriteU32(c.S2 + 32u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.S1 = c.S1 + 964u;
            a.WriteU32(c.S2 + 36u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44u);
            c.A0 = c.S1;
            a.WriteU32(c.S2 + 40u, c.V0);
            c.RA = 0x8001916Cu;
            // func_80026408 is called with the fixed address 0x800203C4 in A0. Its result is kept
            // at S2+44, and its word 12 is pointed at S2+12, so the halfword writes made through
            // that pointer land in this record.
            MediEvil_game.func_80026408(c, m);
            c.V1 = c.S2 + 12u;
            a.WriteU32(c.S2 + 44u, c.V0);
            a.WriteU32(c.V0 + 12u, c.V1);
            c.V0 = a.ReadU32(c.S2 + 44u);
            a.WriteU32(c.S2 + 48u, c.S0);
            c.V1 = a.ReadU32(c.V0 + 12u);
            // Nine halfwords from S2+12 are written. Byte offsets 0, 8 and 16 get the halfword
            // read from S2+48 (just stored as word 4096), and the rest get 0, giving a 3x3 grid
            // that is nonzero only on its diagonal. The pointer is reloaded before each write.
            c.V0 = a.ReadU16(c.S2 + 48u);
            a.WriteU16(c.V1, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 2u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 4u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 6u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU16(c.S2 + 48u);
            a.WriteU16(c.V1 + 8u, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 10u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 12u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU16(c.V0 + 14u, (ushort)(0u));
            c.V0 = a.ReadU32(c.S2 + 44u);
            // S0 counts slots 0 to 11. S3 is the byte offset of the matching 104-byte entry in the
            // array named by word 32 of the S2+52 structure.
            c.S0 = 0u;
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU16(c.S2 + 48u);
            c.S3 = c.S0;
            a.WriteU16(c.V1 + 16u, (ushort)(c.V0));
            // Bytes 34 to 36 past 0x800203C4 are cleared before the loop.
            a.WriteU8(c.S1 + 34u, (byte)(0u));
            a.WriteU8(c.S1 + 35u, (byte)(0u));
            a.WriteU8(c.S1 + 36u, (byte)(0u));
            while (true) {
                Interrupts.Poll(c, m);
              c.V0 = a.ReadU32(c.S2 + 52u);
              c.V1 = a.ReadU32(c.V0 + 32u);
              c.V1 = c.S3 + c.V1;
              c.V0 = a.ReadU16(c.V1 + 28u);
              c.V0 = c.V0 | 1u;
              // Sets bit 0 of the halfword at offset 28 of the current entry.
              a.WriteU16(c.V1 + 28u, (ushort)(c.V0));
              c.RA = 0x8001926Cu;
              MediEvil_game.func_800A43B8(c, m);
              // The func_800A43B8 result, shifted right arithmetically by 5, selects an 8-byte row
              // of the table at word 24 of the S2+44 structure. The first three halfwords of that
              // row are copied into the record.
              c.A0 = (uint)((int)c.V0 >> 5);
              // Odd slots write triples at S2+68 and even slots at S2+116, each offset by
              // (S0>>1)*8. For example, slot 3 fills S2+76..80 and slot 2 fills S2+124..128, so
              // odd slots use 68..112 and even slots use 116..160.
              c.V0 = c.S0 & 1u;
              if (c.V0 == 0u) {
                c.V1 = (uint)((int)c.S0 >> 1);
              } else {
                c.V1 = (uint)((int)c.S0 >> 1);
                c.V0 = a.ReadU32(c.S2 + 44u);
                c.V1 = c.V1 << 3;
                c.V0 = a.ReadU32(c.V0 + 24u);
                c.A0 = c.A0 << 3;
                c.V0 = c.A0 + c.V0;
                c.V0 = a.ReadU16(c.V0);
                c.V1 = c.S2 + c.V1;
                a.WriteU16(c.V1 + 68u, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.S2 + 44u);
                c.V0 = a.ReadU32(c.V0 + 24u);
                c.V0 = c.A0 + c.V0;
                c.V0 = a.ReadU16(c.V0 + 2u);
                a.WriteU16(c.V1 + 70u, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.S2 + 44u);
                c.V0 = a.ReadU32(c.V0 + 24u);
                c.A0 = c.A0 + c.V0;
                c.V0 = a.ReadU16(c.A0 + 4u);
                a.WriteU16(c.V1 + 72u, (ushort)(c.V0));
                goto L_8001953C;
              }
              c.V0 = a.ReadU32(c.S2 + 44u);
              c.V1 = c.V1 << 3;
              c.V0 = a.ReadU32(c.V0 + 24u);
              c.A0 = c.A0 << 3;
              c.V0 = c.A0 + c.V0;
              c.V0 = a.ReadU16(c.V0);
              c.V1 = c.S2 + c.V1;
              a.WriteU16(c.V1 + 116u, (ushort)(c.V0));
              c.V0 = a.ReadU32(c.S2 + 44u);
              c.V0 = a.ReadU32(c.V0 + 24u);
              c.V0 = c.A0 + c.V0;
              c.V0 = a.ReadU16(c.V0 + 2u);
              a.WriteU16(c.V1 + 118u, (ushort)(c.V0));
              c.V0 = a.ReadU32(c.S2 + 44u);
              c.V0 = a.ReadU32(c.V0 + 24u);
              c.A0 = c.A0 + c.V0;
              c.V0 = a.ReadU16(c.A0 + 4u);
              a.WriteU16(c.V1 + 120u, (ushort)(c.V0));
            L_8001953C:
              c.S0 = c.S0 + 1u;
              // S0 starts at 0, so the loop runs exactly 12 times.
              c.V0 = (int)c.S0 < 12 ? 1u : 0u;
              if (c.V0 == 0u) {
                break;
              }
              c.S3 = c.S3 + 104u;
            }
            c.S3 = c.S3 + 104u;
            // 46 is the fixed byte stored at offsets 3 and 7 of the first buffer and at 3, 7 and
            // 11 of the second.
            c.S0 = 46u;
            c.RA = 0x80019354u;
            MediEvil_game.func_800A43B8(c, m);
            // Bytes 0 to 2 and 4 to 6 of the buffer at word 8 of the S2+52 structure each take the
            // low byte of a new func_800A43B8 result.
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1, (byte)(c.V0));
            c.RA = 0x80019368u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 1u, (byte)(c.V0));
            c.RA = 0x8001937Cu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 2u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 52u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU8(c.V0 + 3u, (byte)(c.S0));
            c.RA = 0x800193A4u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 4u, (byte)(c.V0));
            c.RA = 0x800193B8u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 5u, (byte)(c.V0));
            c.RA = 0x800193CCu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 52u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            a.WriteU8(c.V1 + 6u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 52u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU8(c.V0 + 7u, (byte)(c.S0));
            c.V0 = 0x1F800000u;
            // The halfwords at 36, 40 and 44 of the structure at 0x1F800000+164 seed S2+60..64,
            // with 256 taken off the middle one. They also seed S2+176..180 and S2+184..188, and
            // S2+164 is cleared.
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU16(c.A0 + 36u);
            a.WriteU16(c.S2 + 60u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 40u);
            a.WriteU16(c.S2 + 62u, (ushort)(c.V0));
            c.V1 = a.ReadU16(c.A0 + 44u);
            c.V0 = c.V0 - 256u;
            a.WriteU32(c.S2 + 164u, 0u);
            a.WriteU16(c.S2 + 62u, (ushort)(c.V0));
            a.WriteU16(c.S2 + 64u, (ushort)(c.V1));
            c.V0 = a.ReadU16(c.A0 + 36u);
            a.WriteU16(c.S2 + 176u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 40u);
            a.WriteU16(c.S2 + 178u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 44u);
            a.WriteU16(c.S2 + 180u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 36u);
            a.WriteU16(c.S2 + 184u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 40u);
            a.WriteU16(c.S2 + 186u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A0 + 44u);
            a.WriteU16(c.S2 + 188u, (ushort)(c.V0));
            // Offsets 192 and 196 are [36] + 5*[20]/64 - 5*[16]/64 and [44] + 5*[32]/64 -
            // 5*[28]/64; 200 and 204 add both terms instead. Offsets 194 and 202 are [40] - 320.
            // For example, [36]=1000, [20]=128 and [16]=-64 give terms 10 and -5, so 192 = 1015
            // and 200 = 1005. Arithmetic shifts round down, so -5 >> 6 is -1.
            c.V1 = a.ReadU16(c.A0 + 20u);
            c.V0 = a.ReadU16(c.A0 + 16u);
            c.V1 = (uint)((short)c.V1);
            c.A1 = (uint)((short)c.V0);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A0 + 36u);
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.S2 + 192u, (ushort)(c.V1));
            c.V0 = a.ReadU16(c.A0 + 40u);
            c.V0 = c.V0 - 320u;
            a.WriteU16(c.S2 + 194u, (ushort)(c.V0));
            c.V1 = (uint)((short)a.ReadU16(c.A0 + 32u));
            c.A1 = (uint)((short)a.ReadU16(c.A0 + 28u));
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A0 + 44u);
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.S2 + 196u, (ushort)(c.V1));
            c.V1 = (uint)((short)a.ReadU16(c.A0 + 20u));
            c.A1 = (uint)((short)a.ReadU16(c.A0 + 16u));
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.A0 + 36u);
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.S2 + 200u, (ushort)(c.V1));
            c.V0 = a.ReadU16(c.A0 + 40u);
            c.V0 = c.V0 - 320u;
            a.WriteU16(c.S2 + 202u, (ushort)(c.V0));
            c.V1 = (uint)((short)a.ReadU16(c.A0 + 32u));
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = a.ReadU16(c.A0 + 44u);
            c.A0 = (uint)((short)a.ReadU16(c.A0 + 28u));
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.S2 + 204u, (ushort)(c.V1));
            c.RA = 0x8001955Cu;
            MediEvil_game.func_800A43B8(c, m);
            // The buffer at word 8 of the S2+56 structure gets 12 bytes. Bytes 0 to 2 and 6 are
            // results ORed with 192, giving 192 to 255. Byte 4 is (r & 63) + 48, giving 48 to 111.
            // Bytes 8 and 9 are (r & 63) + 16, giving 16 to 79. Bytes 5 and 10 are (r & 63) - 128,
            // which truncates to 128 to 191.
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 192u;
            a.WriteU8(c.V1, (byte)(c.V0));
            c.RA = 0x80019574u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 192u;
            a.WriteU8(c.V1 + 1u, (byte)(c.V0));
            c.RA = 0x8001958Cu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 192u;
            a.WriteU8(c.V1 + 2u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 56u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU8(c.V0 + 3u, (byte)(c.S0));
            c.RA = 0x800195B4u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V0 = c.V0 & 63u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 + 48u;
            a.WriteU8(c.V1 + 4u, (byte)(c.V0));
            c.RA = 0x800195CCu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V0 = c.V0 & 63u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 - 128u;
            a.WriteU8(c.V1 + 5u, (byte)(c.V0));
            c.RA = 0x800195E4u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 192u;
            a.WriteU8(c.V1 + 6u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 56u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU8(c.V0 + 7u, (byte)(c.S0));
            c.RA = 0x8001960Cu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V0 = c.V0 & 63u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 + 16u;
            a.WriteU8(c.V1 + 8u, (byte)(c.V0));
            c.RA = 0x80019624u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V0 = c.V0 & 63u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 + 16u;
            a.WriteU8(c.V1 + 9u, (byte)(c.V0));
            c.RA = 0x8001963Cu;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S2 + 56u);
            c.V0 = c.V0 & 63u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 - 128u;
            a.WriteU8(c.V1 + 10u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.S2 + 56u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            a.WriteU8(c.V0 + 11u, (byte)(c.S0));
            // Clears S2+228 last, then skips the short path.
            a.WriteU16(c.S2 + 228u, (ushort)(0u));
            goto L_80019738;
          }
        }
        c.A1 = 1u;
        c.RA = 0x80019678u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1F800000u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V1 = 0x80020000u;
        // The signed byte at offset 92 selects an 8-byte row of the table whose address is stored
        // at 0x80020534. For example, a byte of 3 reads the table byte at offset 28. That byte is
        // copied to byte 32 of the structure named by word 116.
        c.V0 = (uint)((sbyte)a.ReadU8(c.A0 + 92u));
        c.V1 = a.ReadU32(c.V1 + 1332u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.A0 + 116u);
        c.V0 = a.ReadU8(c.V0 + 4u);
        a.WriteU8(c.V1 + 32u, (byte)(c.V0));
    L_80019738:
          c.RA = a.ReadU32(c.SP + 72u);
          c.S3 = a.ReadU32(c.SP + 68u);
          c.S2 = a.ReadU32(c.SP + 64u);
          c.S1 = a.ReadU32(c.SP + 60u);
          c.S0 = a.ReadU32(c.SP + 56u);
          c.SP = c.SP + 80u;
        return;
    }
    
    /// <summary>
    /// Runs three routines on the record's words at offsets 52, 56 and 208, then func_8001B330. It
    /// passes a held handle at offset 232 on and clears it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019768(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Finds the record through word 144 of the structure at 0x1F800000+164.
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // Saves RA, S1 and S0 in a 32-byte frame, which is restored before returning.
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        // Passes the words at offsets 52 and 56 to func_80057104 in turn, and the word at 208 to
        // func_8002BA9C.
        c.A0 = a.ReadU32(c.S0 + 52u);
        c.S1 = 4294967295u;
        c.RA = 0x80019794u;
        MediEvil_game.func_80057104(c, m);
        c.A0 = a.ReadU32(c.S0 + 56u);
        c.RA = 0x800197A0u;
        MediEvil_game.func_80057104(c, m);
        c.A0 = a.ReadU32(c.S0 + 208u);
        c.RA = 0x800197ACu;
        MediEvil_game.func_8002BA9C(c, m);
        c.RA = 0x800197B4u;
        func_8001B330(c, m);
        c.A0 = a.ReadU32(c.S0 + 232u);
        // Only a handle other than -1 is passed to func_8006820C, with A1 = 1. It is then set to
        // -1, so a second call skips this step.
        if (c.A0 != c.S1) {
          c.A1 = 1u;
          c.RA = 0x800197CCu;
          MediEvil_game.func_8006820C(c, m);
          a.WriteU32(c.S0 + 232u, c.S1);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
    
    /// <summary>
    /// Runs func_80056A18 on the words at offsets 52 and 56 of the record found the same way as in
    /// func_80019768, in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800197E4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // Saves RA and S0 in a 24-byte frame, which is restored before returning.
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.S0 + 52u);
        c.RA = 0x8001980Cu;
        MediEvil_game.func_80056A18(c, m);
        c.A0 = a.ReadU32(c.S0 + 56u);
        c.RA = 0x80019818u;
        MediEvil_game.func_80056A18(c, m);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
