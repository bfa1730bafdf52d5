namespace Recompiled {
  public static partial class MediEvil_tl {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001763C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
      // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
      ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;

      // Signed 32x32 bit multiply into LO/HI
      void Multiply(uint x, uint y) {
        // Both operands are cast to int before widening, so a negative level multiplies as
        // negative. LO gets the low 32 bits of the product and HI the high 32.
        long product = (long)(int)x * (long)(int)y;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
      }

      // Scale the level at S0+6 by one colour byte of the entry referenced by S3
      uint ScaleComponent(uint offset) {
        // Load from memory
        c.V0 = a.ReadU32(c.S3);
        c.V0 = a.ReadU8(c.V0 + offset);
        // The level is a signed 16-bit value, and every reader here sign-extends it.
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 6u);
        c.A0 = c.V0 << 1;

        // Set Less Than Immediate
        c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
        // The product is computed on both paths but only read when the doubled byte is below 256.
        Multiply(c.V1, c.A0);

        // A doubled colour of 256 or more saturates to 255. Level 127 with byte 200 gives
        // (127*255)>>8 = 126. Byte 100 takes the other path: 127*200 = 25400, and 25400<<8>>16 =
        // 99.
        if (c.V0 == 0u) {
          c.V0 = c.V1 << 8;
          c.V0 = c.V0 - c.V1;
          c.V0 = c.V0 << 8;
        } else {
          // Move from LO
          c.T0 = c.LO;
          c.V0 = c.T0 << 8;
        }
        // Shift Right Arithmetic
        return (uint)((int)c.V0 >> 16);
      }

      // Move the level at S0+6 a quarter of the way towards V1
      void ApproachLevel() {
        // The step is a quarter of the remaining distance, rounded down by the arithmetic shift.
        // From 0 towards 127 the level goes 31, 55, 73, and so on. Above the target, a distance of
        // -1 still steps by -1.
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);
        c.V0 = c.V1 - c.V0;
        c.A1 = (uint)((int)c.V0 >> 2);
        c.V0 = a.ReadU16(c.S0 + 6u);
        c.V0 = c.V0 + c.A1;
        // A zero step means the level is within 3 below the target. It snaps to the target and
        // completion is flagged.
        if (c.A1 == 0u) {
          a.WriteU16(c.S0 + 6u, (ushort)c.V1);
          c.S2 = 1u;
        } else {
          a.WriteU16(c.S0 + 6u, (ushort)c.V0);
        }
        c.S1 = 1u;
      }

      // Store the level in V0 and flag completion when it reached zero
      void StoreLevel() {
        // The level is truncated to 16 bits and read back signed, so completion is tested on the
        // stored value, including one that wrapped to 0.
        a.WriteU16(c.S0 + 6u, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);
        c.S1 = 1u;
        if (c.V0 == 0u) {
          c.S2 = 1u;
        }
      }

      // Adjust the stack pointer
      c.SP = c.SP - 64u;

      // Store to the stack
      a.WriteU32(c.SP + 28u, c.S1);

      // Clear a register
      c.S1 = 0u;

      // Store to the stack
      a.WriteU32(c.SP + 32u, c.S2);

      // Copy a register's value to another
      c.S2 = c.S1;

      // Store to the stack
      a.WriteU32(c.SP + 40u, c.S4);

      // Load an immediate bit pattern into a register
      c.S4 = 25u;

      // Load an immediate bit pattern into a register
      c.V1 = 2147614720u;

      // Subtract a register's value from another register
      c.V1 = c.V1 - 28760u;

      // Store to the stack
      a.WriteU32(c.SP + 36u, c.S3);

      // Add a register's value to another register
      c.S3 = c.V1 + 600u;

      // Store to the stack
      a.WriteU32(c.SP + 52u, c.S7);

      // Load an immediate bit pattern into a register
      c.S7 = 127u;

      // Load an immediate bit pattern into a register
      c.V0 = 2148401152u;

      // Store to the stack
      a.WriteU32(c.SP + 48u, c.S6);

      // Add a signed immediate value to a register
      c.S6 = c.V0 + 4576u;

      // Store to the stack
      a.WriteU32(c.SP + 44u, c.S5);

      // Load an immediate bit pattern into a register
      c.S5 = 1u;

      // Store to the stack
      a.WriteU32(c.SP + 24u, c.S0);

      // Add a signed immediate value to a register
      c.S0 = c.V1 + 616u;

      // Store to the stack
      a.WriteU32(c.SP + 56u, c.RA);
      // Walks 26 entries of 24 bytes, from index 25 down to 0. S0 addresses an entry's level
      // fields, and S3 (16 bytes lower) holds the word pointing to its colour record. S1 marks
      // "draw this entry" and S2 marks "fade finished"; both are cleared after use.
      while (true) {
        // Poll for interrupts
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // Load from memory
        c.V0 = a.ReadU32(c.S0 - 8u);
        // Branch Not Equal
        if (c.V0 != 0u) {
          // Load from memory
          c.V1 = a.ReadU32(c.S0 - 4u);
          // Set Less Than Immediate
          c.V0 = (uint)(c.V1 < 12u ? 1 : 0);
          // Branch if Equal to Zero
          if (c.V0 == 0u) {
            // Load an immediate bit pattern into a register
            c.V0 = 2147549184u;
          } else {
            // Load an immediate bit pattern into a register
            c.V0 = 2147549184u;

            // Add a signed immediate value to a register
            c.V0 = c.V0 + 80u;

            // Shift Left Logical
            c.V1 = c.V1 << 2;

            // Add a register's value to another register
            c.V1 = c.V1 + c.V0;

            // Load from memory
            c.V0 = a.ReadU32(c.V1);

            // Jump via register
            switch (c.V0) {
              // Raises the level by 3 per frame, capped at 127, and finishes once 127 is stored.
              // From 120 it goes 123, 126, 127.
              case 2147579600u:
                // Load from memory
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);

                // Load from memory
                c.V1 = a.ReadU16(c.S0 + 6u);

                // Add a signed immediate value to a register
                c.V0 = c.V0 + 3u;

                // Set Less Than Immediate
                c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);

                if (c.V0 != 0u) {
                  // Add a signed immediate value to a register
                  c.V0 = c.V1 + 3u;
                } else {
                  // Add a signed immediate value to a register
                  c.V0 = c.V1 + 3u;

                  // Load an immediate bit pattern into a register
                  c.V0 = 127u;
                }
                // Store to memory
                a.WriteU16(c.S0 + 6u, (ushort)c.V0);

                // Shift Left Logical
                c.V0 = c.V0 << 16;

                // Shift Right Arithmetic
                c.V0 = (uint)((int)c.V0 >> 16);

                c.S1 = 1u;
                if (c.V0 == c.S7) {
                  c.S2 = 1u;
                }
                break;

              // The phase at +4 advances 66 per frame and indexes a 4096-entry table of 4-byte
              // records. Its first halfword, sign-extended and divided by 32, becomes the level.
              // The fade finishes once the signed phase reaches 2000, 31 frames from 0 (31*66 =
              // 2046).
              case 2147579656u:
                // Load from memory
                c.V0 = a.ReadU16(c.S0 + 4u);

                // Add a signed immediate value to a register
                c.V0 = c.V0 + 66u;

                // Store to memory
                a.WriteU16(c.S0 + 4u, (ushort)c.V0);

                // Shift Left Logical
                c.V0 = c.V0 & 4095u;
                // Masking before the shift keeps the index inside the table even after the 16-bit
                // phase wraps.
                c.V0 = c.V0 << 2;

                // Add a register's value to another register
                c.V0 = c.V0 + c.S6;

                // Load from memory
                c.V0 = a.ReadU16(c.V0);

                // Load from memory
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 4u);

                // Shift Left Logical
                c.V0 = c.V0 << 16;

                // Shift Right Arithmetic
                c.V0 = (uint)((int)c.V0 >> 21);

                // Set Less Than Immediate
                c.V1 = (uint)((int)c.V1 < 2000 ? 1 : 0);

                // Store to memory
                a.WriteU16(c.S0 + 6u, (ushort)c.V0);

                // Branch if Equal to Zero
                if (c.V1 == 0u) {
                  // Load an immediate bit pattern into a register
                  c.S2 = 1u;
                }
                c.S1 = 1u;
                break;

              // This mode has two stages, chosen by bit 1 of the flags word at -12. First it
              // climbs halfway to 127 each frame, then it oscillates around 127 from a 64-sample
              // table.
              case 2147579720u:
                // Load from memory
                c.V0 = a.ReadU32(c.S0 - 12u);

                // Clear bits using a mask
                c.V0 = c.V0 & 2u;

                // Branch Equal to Zero
                if (c.V0 == 0u) {
                  // Load from memory
                  c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);

                  // Subtract a register's value from another register
                  c.V0 = c.S7 - c.V0;

                  // Shift Right Arithmetic
                  c.A1 = (uint)((int)c.V0 >> 1);

                  // Load from memory
                  c.V0 = a.ReadU16(c.S0 + 6u);

                  // Add a register's value to another register
                  c.V0 = c.V0 + c.A1;

                  // Halving reaches a step of 0 once the level is within 1 of 127 (0, 63, 95, 111,
                  // 119, 123, 125, 126). The level is then set to 127 and bit 1 switches to the
                  // second stage.
                  if (c.A1 != 0u) {
                    // Store to memory
                    a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                  } else {
                    // Load from memory
                    c.V0 = a.ReadU32(c.S0 - 12u);

                    // Store to memory
                    a.WriteU16(c.S0 + 6u, (ushort)c.S7);

                    // Bitwise OR with immediate
                    c.V0 = c.V0 | 2u;

                    // Store to memory
                    a.WriteU32(c.S0 - 12u, c.V0);
                  }
                } else {
                  // Load from memory
                  c.V0 = a.ReadU16(c.S0 + 4u);

                  // Add a signed immediate value to a register
                  c.V0 = c.V0 + 1u;

                  // Store to memory
                  a.WriteU16(c.S0 + 4u, (ushort)c.V0);

                  // Shift Left Logical
                  c.V0 = c.V0 << 7;
                  // (phase & 63) * 128 picks one of 64 samples spaced 128 bytes apart. The sample,
                  // divided by 16, is added to 127.
                  c.V0 = c.V0 & 8064u;

                  // Add a register's value to another register
                  c.V0 = c.V0 + c.S6;

                  // Load from memory
                  c.V0 = a.ReadU16(c.V0);

                  // Shift Left Logical
                  c.V0 = c.V0 << 16;

                  // Shift Right Arithmetic
                  c.V0 = (uint)((int)c.V0 >> 20);

                  // Add a signed immediate value to a register
                  c.V0 = c.V0 + 127u;

                  // Store to memory
                  a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                }
                // This mode draws directly with ScaleComponent's doubled, saturating colour and
                // leaves S1 clear, so the shared draw below does not run. It never flags
                // completion.
                c.A1 = ScaleComponent(8u);
                c.A2 = ScaleComponent(9u);
                c.A3 = ScaleComponent(10u);

                // Load from memory
                c.V0 = a.ReadU32(c.S3);

                // Load from memory
                c.V0 = a.ReadU32(c.V0 + 12u);

                // Clear bits using a mask
                c.V0 = c.V0 & 1u;

                // The fifth argument goes on the stack at SP+16, as in the MIPS o32 convention. It
                // is 1 when bit 0 of the colour record's word at +12 is set.
                if (c.V0 != 0u) {
                  // Store to the stack
                  a.WriteU32(c.SP + 16u, c.S5);
                } else {
                  // Store to the stack
                  a.WriteU32(c.SP + 16u, 0u);
                }
                // Load from memory
                c.A0 = a.ReadU32(c.S0 - 8u);

                // Jump and link
                c.RA = 2147580452u;
                func_80016D34(c, m);
                break;

              // Eases the level towards 127 by quarters and finishes when the step rounds to 0.
              case 2147580072u:
                // Load an immediate bit pattern into a register
                c.V1 = 127u;
                ApproachLevel();
                break;

              // Same easing, towards 45.
              case 2147580080u:
                // Load an immediate bit pattern into a register
                c.V1 = 45u;
                ApproachLevel();
                break;

              // Drops the level by a quarter, rounded up: 127, 95, 71, down to 1, then 0. At 0 the
              // drop is 0, and StoreLevel flags completion again every frame.
              case 2147580128u:
                // Load from memory
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 6u);

                // Load from memory
                c.V0 = a.ReadU16(c.S0 + 6u);

                // Add a signed immediate value to a register
                c.V1 = c.V1 + 3u;

                // Shift Right Arithmetic
                c.V1 = (uint)((int)c.V1 >> 2);

                // Subtract a register's value from another register
                c.V0 = c.V0 - c.V1;
                StoreLevel();
                break;

              case 2147580152u:
                // Load from memory
                c.A0 = a.ReadU16(c.S0 + 6u);
                c.A1 = c.A0 << 16;

                // Shift Right Arithmetic
                c.V1 = (uint)((int)c.A1 >> 16);

                // Set Less Than Immediate
                c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);

                // Below 128 the level falls by 5 per frame. At 128 or more it falls by a quarter
                // of itself (200, 150, 113).
                if (c.V0 != 0u) {
                  // Shift Right Arithmetic
                  c.V0 = (uint)((int)c.A1 >> 18);

                  // Add a signed immediate value to a register
                  c.V0 = c.V1 - 5u;

                  // Branch Greater Than or Equal to Zero
                  if ((int)c.V0 >= 0) {
                    c.V0 = c.A0 - 5u;
                  } else {
                    c.V0 = c.A0 - 5u;
                    // A negative result is clamped to 0, which completes the fade.
                    c.V0 = 0u;
                  }
                } else {
                  // Shift Right Arithmetic
                  c.V0 = (uint)((int)c.A1 >> 18);

                  // Subtract a register's value from another register
                  c.V0 = c.A0 - c.V0;
                }
                StoreLevel();
                break;

              // Same rounded-up quarter decay as above. Completion is flagged when the low 16 bits
              // of the stored level are 0.
              case 2147580232u:
                // Load from memory
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 6u);

                // Load from memory
                c.V0 = a.ReadU16(c.S0 + 6u);

                // Add a signed immediate value to a register
                c.V1 = c.V1 + 3u;

                // Shift Right Arithmetic
                c.V1 = (uint)((int)c.V1 >> 2);

                // Subtract a register's value from another register
                c.V0 = c.V0 - c.V1;

                // Store to memory
                a.WriteU16(c.S0 + 6u, (ushort)c.V0);

                // Shift Left Logical
                c.V0 = c.V0 << 16;

                // Load an immediate bit pattern into a register
                c.S1 = 1u;

                if (c.V0 == 0u) {
                  // Load an immediate bit pattern into a register
                  c.V0 = 21u;

                  // Load an immediate bit pattern into a register
                  c.S2 = 1u;

                  // Only entry 21 also calls func_80017E54 when it finishes.
                  if (c.S4 == c.V0) {
                    // Jump and link
                    c.RA = 2147580288u;
                    func_80017E54(c, m);

                    // Both flags are set again after the call, so this entry is still drawn and
                    // still completes.
                    c.S2 = 1u;
                    c.S1 = 1u;
                  }
                }
                break;

              // Leaves the level unchanged and passes the entry's word at -8 and 4 to the
              // dispatched routine. It then sets bit 0 of the flags at -12 and flags completion at
              // once.
              case 2147580300u:
                // Load from memory
                c.A0 = a.ReadU32(c.S0 - 8u);

                // Load an immediate bit pattern into a register
                c.A1 = 4u;

                // Jump and link
                c.RA = 2147580312u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578832u);

                // Load from memory
                c.V0 = a.ReadU32(c.S0 - 12u);

                // Load an immediate bit pattern into a register
                c.S2 = 1u;

                // logical or
                c.V0 = c.V0 | c.S2;

                // Store to memory
                a.WriteU32(c.S0 - 12u, c.V0);
                break;

              // Uses the low 8 bits of the word at a fixed address: (w & 255) * 32 picks one of
              // 256 samples. Sample/16 + 180 gives A1, A3 is A1>>2 and A2 is 3*A3, so a zero
              // sample gives 180, 45, 135. This mode draws directly and never completes.
              case 2147580332u:
                // Load an immediate bit pattern into a register
                c.V0 = 2148466688u;

                // Load from memory
                c.V0 = a.ReadU32(c.V0 - 8788u);

                // Shift Left Logical
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 & 8160u;

                // Add a register's value to another register
                c.V0 = c.V0 + c.S6;

                // Load from memory
                c.V0 = a.ReadU16(c.V0);

                // Store to the stack
                a.WriteU32(c.SP + 16u, c.S5);

                // Load from memory
                c.A0 = a.ReadU32(c.S0 - 8u);

                // Shift Left Logical
                c.V0 = c.V0 << 16;

                // Shift Right Arithmetic
                c.V0 = (uint)((int)c.V0 >> 20);

                // Add a signed immediate value to a register
                c.A1 = c.V0 + 180u;

                // Shift Right Arithmetic
                c.A3 = (uint)((int)c.A1 >> 2);
                // A2 = 3 * A3.
                c.A2 = c.A3 << 1;

                // Add a register's value to another register
                c.A2 = c.A2 + c.A3;

                // Jump and link
                c.RA = 2147580452u;
                func_80016D34(c, m);
                break;

              // Same as above with (w & 63) * 128, giving 64 samples, and a base of 200. A zero
              // sample gives 200, 50, 150.
              case 2147580384u:
                // Load an immediate bit pattern into a register
                c.V0 = 2148466688u;

                // Load from memory
                c.V0 = a.ReadU32(c.V0 - 8788u);

                // Shift Left Logical
                c.V0 = c.V0 << 7;
                c.V0 = c.V0 & 8064u;

                // Add a register's value to another register
                c.V0 = c.V0 + c.S6;

                // Load from memory
                c.V0 = a.ReadU16(c.V0);

                // Store to the stack
                a.WriteU32(c.SP + 16u, c.S5);

                // Load from memory
                c.A0 = a.ReadU32(c.S0 - 8u);

                // Shift Left Logical
                c.V0 = c.V0 << 16;

                // Shift Right Arithmetic
                c.V0 = (uint)((int)c.V0 >> 20);

                // Add a signed immediate value to a register
                c.A1 = c.V0 + 200u;

                // Shift Right Arithmetic
                c.A3 = (uint)((int)c.A1 >> 2);
                c.A2 = c.A3 << 1;

                // Add a register's value to another register
                c.A2 = c.A2 + c.A3;

                // Jump and link
                c.RA = 2147580452u;
                func_80016D34(c, m);
                break;

              case 2147580452u:
                // A table value equal to this one does nothing for the entry this frame.
                break;

              default:
                // Jump to subroutine
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
            }
          }
          // Branch if Equal
          if (c.S1 == c.S5) {
            // Load from memory
            c.V0 = a.ReadU32(c.S3);

            // Load from memory
            c.V0 = a.ReadU32(c.V0 + 12u);

            // Clear bits using a mask
            c.V0 = c.V0 & 2u;

            // Bit 1 of the colour record's word at +12 adds 127 to the level before scaling, so
            // 127 becomes 254.
            if (c.V0 != 0u) {
              // Load from memory
              c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);

              // Add a signed immediate value to a register
              c.A1 = c.V0 + 127u;
            } else {
              // Load from memory
              c.A1 = (uint)(short)a.ReadU16(c.S0 + 6u);
            }
            // Load from memory
            c.A0 = a.ReadU32(c.S3);

            // Load from memory
            c.V0 = a.ReadU8(c.A0 + 8u);
            // Each colour byte is multiplied by the level, keeping bits 8..23 of the product as a
            // signed value. Level 127 with byte 200 gives 25400>>8 = 99; 254 with 200 gives 198.
            Multiply(c.A1, c.V0);

            // Move from LO
            c.T1 = c.LO;

            // Load from memory
            c.V0 = a.ReadU8(c.A0 + 9u);
            Multiply(c.A1, c.V0);

            // Move from LO
            c.V1 = c.LO;

            // Load from memory
            c.V0 = a.ReadU8(c.A0 + 10u);
            Multiply(c.A1, c.V0);

            // Shift Left Logical
            c.V0 = c.T1 << 8;

            // Shift Right Arithmetic
            c.A1 = (uint)((int)c.V0 >> 16);

            // Shift Left Logical
            c.V0 = c.V1 << 8;

            // Shift Right Arithmetic
            c.A2 = (uint)((int)c.V0 >> 16);

            // Load from memory
            c.V0 = a.ReadU32(c.A0 + 12u);

            // Clear bits using a mask
            c.V0 = c.V0 & 1u;

            // Move from LO
            c.A3 = c.LO;

            // Shift Left Logical
            c.V1 = c.A3 << 8;

            // Shift Right Arithmetic
            c.A3 = (uint)((int)c.V1 >> 16);

            // Branch if Equal to Zero
            if (c.V0 == 0u) {
              // Store to the stack
              a.WriteU32(c.SP + 16u, 0u);
            } else {
              // Store to the stack
              a.WriteU32(c.SP + 16u, c.S5);
            }
            // Load from memory
            c.A0 = a.ReadU32(c.S0 - 8u);

            // Clear a register
            c.S1 = 0u;

            // Jump and link
            c.RA = 2147580624u;
            // S1 is cleared before the call, so the next entry starts with no pending draw.
            func_80016D34(c, m);
          }
          // Branch if Not Equal
          if (c.S2 != c.S5) {
            // Copy a register's value to another
            c.A0 = c.S4;
          } else {
            // Copy a register's value to another
            c.A0 = c.S4;

            // Load from memory
            c.A1 = a.ReadU32(c.S0);

            // Load an immediate bit pattern into a register
            c.A2 = 1u;

            // Clear a register
            c.S2 = 0u;

            // Jump and link
            c.RA = 2147580648u;
            // Completion work receives the entry index (0..25), the word at the entry's +0 and 1.
            // S2 is cleared so it runs once per completion.
            func_80017B24(c, m);
          }
        }
        // Subtract a signed immediate value from a register
        c.S4 = c.S4 - 1u;

        // Subtract a signed immediate value from a register
        c.S0 = c.S0 - 24u;

        // Branch Less Than Zero
        if ((int)c.S4 < 0) {
          break;
        }
        // Subtract a signed immediate value from a register
        c.S3 = c.S3 - 24u;
      }
      // Subtract a signed immediate value from a register
      c.S3 = c.S3 - 24u;

      // Load from the stack
      c.RA = a.ReadU32(c.SP + 56u);

      // Load from the stack
      c.S7 = a.ReadU32(c.SP + 52u);

      // Load from the stack
      c.S6 = a.ReadU32(c.SP + 48u);

      // Load from the stack
      c.S5 = a.ReadU32(c.SP + 44u);

      // Load from the stack
      c.S4 = a.ReadU32(c.SP + 40u);

      // Load from the stack
      c.S3 = a.ReadU32(c.SP + 36u);

      // Load from the stack
      c.S2 = a.ReadU32(c.SP + 32u);

      // Load from the stack
      c.S1 = a.ReadU32(c.SP + 28u);

      // Load from the stack
      c.S0 = a.ReadU32(c.SP + 24u);

      // Adjust the stack pointer
      c.SP = c.SP + 64u;

      // Return from this subroutine
      return;
    }
  }
}
