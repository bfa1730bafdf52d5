/*
 * Builds 3x3 blocks of 16-bit entries, scales three-word vectors through the GTE, keeps a doubly
 * linked list of nodes that each hold two tables, measures zero-terminated byte strings, and
 * dispatches one call. Every method works on the shared CpuContext registers and memory: arguments
 * arrive in A0–A2, results leave in V0, and callee-saved registers plus RA are spilled to a frame
 * below SP and restored before return. List nodes come from func_800B2F7C and are linked behind
 * the head record whose address is the word at GP+2156, with a node count in the halfword at
 * GP+2160. func_800B30CC re-clears the tables of existing nodes, and func_800B3078 unlinks one
 * node.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Rewrites six of the nine 16-bit entries at A0 from the entries at offsets 4, 10 and 16,
        /// read as x, y and z and left in place. func_8009B1AC is called with x*x+z*z, and its V0
        /// becomes the divisor d. For nonzero d: offset 0 gets z*4096/d, 2 about -x*y/d, 6 gets 0,
        /// 8 gets d, 12 gets -x*4096/d and 14 about -y*z/d, each truncated to 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2C54(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            long product;
            // The 40-byte frame saves RA and S0–S3, which are reused here. S0 keeps the block
            // pointer across the call.
            c.SP -= 40;
            mem.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP+32, c.RA);
            mem.WriteU32(c.SP+28, c.S3);
            mem.WriteU32(c.SP+24, c.S2);
            mem.WriteU32(c.SP+20, c.S1);
            // x is sign-extended from offset 4. Its square passes through LO into V0 because the
            // next multiply reuses LO.
            c.S1 = (uint)(short)mem.ReadU16(c.S0+4);
            product = (long)(int)c.S1 * (int)c.S1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            c.S2 = (uint)(short)mem.ReadU16(c.S0+16);
            product = (long)(int)c.S2 * (int)c.S2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // y is read unsigned here. Where its sign matters, the <<16 then >>16 shift pair
            // sign-extends it.
            c.S3 = mem.ReadU16(c.S0+10);
            c.V1 = c.LO;
            c.A0 = c.V0 + c.V1;
            // RA carries the return address for the callee. func_8009B1AC gets the sum in A0.
            c.RA = 0x800B2C9C;
            func_8009B1AC(c, m);
            c.A3 = (uint)c.V0;
            // z<<18 followed by the later >>6 nets a factor of 4096. The shift is done in 32 bits,
            // so |z| must stay below 8192 to avoid wrapping. Example: z=4096 and d=4096 give
            // 1073741824/4096 = 262144, then 4096 after >>6.
            c.A1 = c.S2 << 18;
            if (c.A3 != 0)
            {
                // C# throws OverflowException for int.MinValue / -1, so that single pair gets
                // fixed LO/HI values instead of a real division. Every division below carries the
                // same guard.
                if (c.A1 == 2147483648 && c.A3 == uint.MaxValue)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.A3);
                    c.HI = (uint)((int)c.A1 % (int)c.A3);
                }
                c.A1 = c.LO;
                c.V0 = 0 - c.S1;
                c.V1 = c.S3 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                // V1 now holds y sign-extended. A2 = -x*y is scaled by 64 before the division and
                // by 1/64 after, so the stored value is close to -x*y/d.
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A2 = c.LO;
                c.A0 = c.A2 << 6;
                if (c.A0 == 2147483648 && c.A3 == uint.MaxValue)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.A3);
                    c.HI = (uint)((int)c.A0 % (int)c.A3);
                }
                c.A0 = c.LO;
                c.V0 = c.V0 << 18;
                if (c.V0 == 2147483648 && c.A3 == uint.MaxValue)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A3);
                    c.HI = (uint)((int)c.V0 % (int)c.A3);
                }
                c.V0 = c.LO;
                c.V1 = 0 - c.V1;
                product = (long)(int)c.V1 * (int)c.S2;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                c.V1 = c.V1 << 6;
                if (c.V1 == 2147483648 && c.A3 == uint.MaxValue)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.A3);
                    c.HI = (uint)((int)c.V1 % (int)c.A3);
                }
                c.V1 = c.LO;
                // Nothing is stored until all four quotients exist. The arithmetic >>6 keeps
                // negative quotients negative before the 16-bit truncation.
                mem.WriteU16(c.S0+6, (ushort)0);
                mem.WriteU16(c.S0+8, (ushort)(c.A3));
                c.A1 = (uint)((int)c.A1 >> 6);
                mem.WriteU16(c.S0, (ushort)(c.A1));
                c.V0 = (uint)((int)c.V0 >> 6);
                c.A0 = (uint)((int)c.A0 >> 6);
                mem.WriteU16(c.S0+12, (ushort)(c.V0));
                mem.WriteU16(c.S0+2, (ushort)(c.A0));
                c.V1 = (uint)((int)c.V1 >> 6);
                mem.WriteU16(c.S0+14, (ushort)(c.V1));
            }
            else
            {
                // When the divisor is 0, no division happens. The sign of y, tested through y<<16
                // as a signed value, decides which of offsets 2 and 12 gets -4096 (stored as
                // 0xF000) and which gets 4096. y=0 counts as not positive.
                c.V0 = c.S3 << 16;
                if ((int)c.V0 > 0)
                {
                    c.V0 = 4294963200;
                    mem.WriteU16(c.S0+2, (ushort)(c.V0));
                    c.V0 = 4096;
                }
                else
                {
                    c.V0 = 4096;
                    mem.WriteU16(c.S0+2, (ushort)(c.V0));
                    c.V0 = 4294963200;
                }
                // All other rewritten entries, offset 8 included, are zeroed in this branch.
                mem.WriteU16(c.S0, (ushort)0);
                mem.WriteU16(c.S0+6, (ushort)0);
                mem.WriteU16(c.S0+8, (ushort)0);
                mem.WriteU16(c.S0+12, (ushort)(c.V0));
                mem.WriteU16(c.S0+14, (ushort)0);
            }
            c.RA = mem.ReadU32(c.SP+32);
            c.S3 = mem.ReadU32(c.SP+28);
            c.S2 = mem.ReadU32(c.SP+24);
            c.S1 = mem.ReadU32(c.SP+20);
            c.S0 = mem.ReadU32(c.SP+16);
            c.SP += 40;
            return;
        }
        
        /// <summary>
        /// Fills the nine-entry block at A0 from the three-word vector at A1 and a second pointer
        /// in A2. It uses two calls to func_800A8898, each taking two vector pointers in A0/A1 and
        /// an output pointer in A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2D84(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 64;
            mem.WriteU32(c.SP+48, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP+52, c.S1);
            c.S1 = c.A1;
            // The first call takes the incoming A2 and the source vector, and writes three words
            // to the local buffer at SP+16.
            c.A0 = c.A2;
            mem.WriteU32(c.SP+56, c.RA);
            c.A2 = c.SP + 16;
            c.RA = 0x800B2DA8;
            func_800A8898(c, m);
            // The source halfwords at 0, 4 and 8 go unchanged into offsets 4, 10 and 16, the same
            // entries func_800B2C54 reads as its input.
            c.V0 = mem.ReadU16(c.S1+0);
            mem.WriteU16(c.S0+4, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1+4);
            // func_800A4B9C gets the same buffer as input and output, so it rewrites the first
            // result in place before the second call reads it.
            c.A0 = c.SP + 16;
            mem.WriteU16(c.S0+10, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1+8);
            c.A1 = c.A0;
            mem.WriteU16(c.S0+16, (ushort)c.V0);
            c.RA = 0x800B2DD0;
            func_800A4B9C(c, m);
            // The second call takes the source vector and the rewritten buffer, and writes to
            // SP+32. Reordering these steps would feed it the unprocessed first result.
            c.A0 = c.S1;
            c.A1 = c.SP + 16;
            c.A2 = c.SP + 32;
            c.RA = 0x800B2DE0;
            func_800A8898(c, m);
            // Both buffers hold 32-bit words, and only the first halfword of each is kept. The
            // first buffer fills offsets 0, 6 and 12; the second fills 2, 8 and 14.
            c.V0 = mem.ReadU16(c.SP+16);
            mem.WriteU16(c.S0+0, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP+20);
            mem.WriteU16(c.S0+6, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP+24);
            mem.WriteU16(c.S0+12, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP+32);
            mem.WriteU16(c.S0+2, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP+36);
            mem.WriteU16(c.S0+8, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP+40);
            mem.WriteU16(c.S0+14, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP+56);
            c.S1 = mem.ReadU32(c.SP+52);
            c.S0 = mem.ReadU32(c.SP+48);
            c.SP += 64;
            return;
        }

        /// <summary>
        /// Runs the three 32-bit values at A0 through MvmvaOp without exceeding 16-bit inputs. Each
        /// value v is split as hi*32768+lo, with both parts carrying v's sign and |lo| at most
        /// 32767. High parts and low parts each go through one operation, and the combined words
        /// are written to A1, which is also returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2E3C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T0 = mem.ReadU32(c.A0+0);
            c.T1 = mem.ReadU32(c.A0+4);
            c.T2 = mem.ReadU32(c.A0+8);
            // A negative value is split on its magnitude and both parts are then negated. Example:
            // -40000 has magnitude 40000, giving hi 1 and lo 7232; these become -1 and -7232, and
            // -32768-7232 = -40000.
            if ((int)c.T0 < 0)
            {
                c.T0 = 0 - c.T0;
                c.T3 = (uint)((int)c.T0 >> 15);
                c.T3 = 0 - c.T3;
                c.T0 = c.T0 & 32767;
                c.T0 = 0 - c.T0;
            }
            else
            {
                c.T3 = (uint)((int)c.T0 >> 15);
                c.T0 = c.T0 & 32767;
            }
            if ((int)c.T1 < 0)
            {
                c.T1 = 0 - c.T1;
                c.T4 = (uint)((int)c.T1 >> 15);
                c.T4 = 0 - c.T4;
                c.T1 = c.T1 & 32767;
                c.T1 = 0 - c.T1;
            }
            else
            {
                c.T4 = (uint)((int)c.T1 >> 15);
                c.T1 = c.T1 & 32767;
            }
            if ((int)c.T2 < 0)
            {
                c.T2 = 0 - c.T2;
                c.T5 = (uint)((int)c.T2 >> 15);
                c.T5 = 0 - c.T5;
                c.T2 = c.T2 & 32767;
                c.T2 = 0 - c.T2;
            }
            else
            {
                c.T5 = (uint)((int)c.T2 >> 15);
                c.T2 = c.T2 & 32767;
            }
            // Registers 9–11 take the high parts. Both MvmvaOp calls leave results in 25–27, so
            // the first set is read out before the low parts are loaded. The two calls differ only
            // in their first argument.
            Gte.Write(9, c.T3);
            Gte.Write(10, c.T4);
            Gte.Write(11, c.T5);
            Gte.MvmvaOp(0, false, 0, 3, 3);
            c.T3 = Gte.Read(25);
            c.T4 = Gte.Read(26);
            c.T5 = Gte.Read(27);
            Gte.Write(9, c.T0);
            Gte.Write(10, c.T1);
            Gte.Write(11, c.T2);
            Gte.MvmvaOp(12, false, 0, 3, 3);
            // Each high-part result is multiplied by 8 on its magnitude and then gets its sign
            // back.
            if ((int)c.T3 < 0)
            {
                c.T3 = 0 - c.T3;
                c.T3 = c.T3 << 3;
                c.T3 = 0 - c.T3;
            }
            else
            {
                c.T3 = c.T3 << 3;
            }
            if ((int)c.T4 < 0)
            {
                c.T4 = 0 - c.T4;
                c.T4 = c.T4 << 3;
                c.T4 = 0 - c.T4;
            }
            else
            {
                c.T4 = c.T4 << 3;
            }
            if ((int)c.T5 < 0)
            {
                c.T5 = 0 - c.T5;
                c.T5 = c.T5 << 3;
                c.T5 = 0 - c.T5;
            }
            else
            {
                c.T5 = c.T5 << 3;
            }
            c.T0 = Gte.Read(25);
            c.T1 = Gte.Read(26);
            c.T2 = Gte.Read(27);
            // Each output word is the low-part result plus eight times the high-part result,
            // stored at A1+0, +4 and +8.
            c.T0 = c.T0 + c.T3;
            c.T1 = c.T1 + c.T4;
            c.T2 = c.T2 + c.T5;
            mem.WriteU32(c.A1+0, c.T0);
            mem.WriteU32(c.A1+4, c.T1);
            mem.WriteU32(c.A1+8, c.T2);
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Creates a node holding two tables of 1&lt;&lt;n four-byte entries, where n is the low 16
        /// bits of A0. The node is linked at the front of the list under the head record at
        /// GP+2156. A1's low halfword and A2 are stored in the node, the count at GP+2160 rises by
        /// one, and V0 returns the node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B2F7C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP+28, c.S3);
            c.S3 = c.A1;
            mem.WriteU32(c.SP+32, c.S4);
            c.S4 = c.A2;
            mem.WriteU32(c.SP+24, c.S2);
            // S2 keeps n. The request is 44 header bytes plus 8<<n for both tables, with the shift
            // using n&31. Example: n=8 asks for 44+2048 = 2092 bytes.
            c.S2 = (ushort)(c.S0 & 0xFFFF);
            c.A0 = 8;
            c.A0 = c.A0 << (int)(c.S2 & 31);
            c.A0 = c.A0 + 44;
            c.A1 = 0;
            mem.WriteU32(c.SP+36, c.RA);
            mem.WriteU32(c.SP+20, c.S1);
            c.RA = 0x800B2FBC;
            // func_800A403C gets the size in A0 and 0 in A1. Its V0 is used as the node pointer.
            func_800A403C(c, m);
            // The new node's +4 takes the head's current first node. If that old first node
            // exists, its +0 is pointed back at the new node.
            c.A0 = mem.ReadU32(c.GP+2156);
            c.V1 = mem.ReadU32(c.A0+4);
            c.S1 = c.V0;
            if (c.V1 == 0)
            {
                mem.WriteU32(c.S1+4, c.V1);
            }
            else
            {
                mem.WriteU32(c.S1+4, c.V1);
                c.V0 = mem.ReadU32(c.A0+4);
                mem.WriteU32(c.V0, c.S1);
            }
            // The head's +4 now names the new node, and the node's +0 names the head record
            // itself. This is what lets func_800B3078 unlink a first node through the same +4
            // field.
            c.V1 = mem.ReadU32(c.GP+2156);
            // The first table starts right after the header at +44, and its address goes in +32.
            // The second starts 4<<n bytes later and goes in +36. With n=8 these are +44 and
            // +1068, and the node ends at 2092.
            c.V0 = c.S1 + 44;
            mem.WriteU32(c.V1+4, c.S1);
            mem.WriteU32(c.S1+32, c.V0);
            c.A0 = c.V0;
            // +12 keeps n as a halfword. The second clear here and func_800B30CC read it back to
            // get the entry count 1<<n.
            mem.WriteU16(c.S1+12, (ushort)c.S0);
            c.A1 = (ushort)(c.S0 & 0xFFFF);
            c.S0 = 1;
            c.V0 = mem.ReadU16(c.GP+2160);
            c.A1 = c.S0 << (int)(c.A1 & 31);
            mem.WriteU32(c.S1+0, c.V1);
            mem.WriteU16(c.S1+14, (ushort)c.S3);
            mem.WriteU32(c.S1+20, c.S4);
            // Fields +8, +24, +28 and +40 start at zero. func_800B30CC later clears bit 0 of +8.
            mem.WriteU32(c.S1+8, 0);
            mem.WriteU32(c.S1+40, 0);
            mem.WriteU32(c.S1+24, 0);
            mem.WriteU16(c.S1+28, (ushort)0);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.GP+2160, (ushort)c.V0);
            c.V0 = 4;
            c.V0 = c.V0 << (int)(c.S2 & 31);
            c.V0 = c.V0 + 44;
            c.V0 = c.S1 + c.V0;
            mem.WriteU32(c.S1+36, c.V0);
            c.RA = 0x800B3044;
            // Each table goes to ClearOTagR_game with A0 = table start and A1 = 1<<n. S0 holds the
            // constant 1 across both calls.
            ClearOTagR_game(c, m);
            c.A1 = mem.ReadU16(c.S1+12);
            c.A0 = mem.ReadU32(c.S1+36);
            c.A1 = c.S0 << (int)(c.A1 & 31);
            c.RA = 0x800B3054;
            ClearOTagR_game(c, m);
            c.V0 = c.S1;
            c.RA = mem.ReadU32(c.SP+36);
            c.S4 = mem.ReadU32(c.SP+32);
            c.S3 = mem.ReadU32(c.SP+28);
            c.S2 = mem.ReadU32(c.SP+24);
            c.S1 = mem.ReadU32(c.SP+20);
            c.S0 = mem.ReadU32(c.SP+16);
            c.SP += 40;
            return;
        }

        /// <summary>
        /// Unlinks the node at A0 from the list built by func_800B2F7C, passes it to func_800A42B4,
        /// and lowers the count at GP+2160 by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3078(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP+16, c.RA);
            // This sets prev->+4 = next. For a first node, prev is the head record, so the head's
            // first-node pointer is updated.
            c.V1 = mem.ReadU32(c.A0+0);
            c.V0 = mem.ReadU32(c.A0+4);
            mem.WriteU32(c.V1+4, c.V0);
            // Only a following node needs its +0 back link moved to prev. A last node has next 0
            // and skips this step.
            c.V1 = mem.ReadU32(c.A0+4);
            if (c.V1 != 0)
            {
                c.V0 = mem.ReadU32(c.A0+0);
                mem.WriteU32(c.V1+0, c.V0);
            }
            // A0 still holds the unlinked node when func_800A42B4 is called.
            c.RA = 0x800B30B4;
            func_800A42B4(c, m);
            c.V0 = mem.ReadU16(c.GP+2160);
            c.RA = mem.ReadU32(c.SP+16);
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.GP+2160, (ushort)c.V0);
            c.SP += 24;
            return;
        }

        /// <summary>
        /// Walks every node from the head's +4. For each node it clears bit 0 of +8 and re-clears
        /// one table of 1&lt;&lt;n entries, with n taken from +12. The low 16 bits of A0 pick the
        /// table pointer at node+32+4*index: index 0 gives +32 and index 1 gives +36.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B30CC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP+16, c.S0);
            c.S0 = mem.ReadU32(c.GP+2156);
            mem.WriteU32(c.SP+32, c.RA);
            mem.WriteU32(c.SP+28, c.S3);
            mem.WriteU32(c.SP+24, c.S2);
            mem.WriteU32(c.SP+20, c.S1);
            c.S0 = mem.ReadU32(c.S0+4);
            // An empty list, where the head's +4 is 0, leaves everything untouched.
            if (c.S0 != 0)
            {
                // S3 = 0xFFFFFFFE is the mask that clears bit 0. S1 is the byte offset index*4,
                // and S2 is the 1 shifted by n.
                c.S3 = 4294967294;
                c.V0 = c.A0 & 65535;
                c.S1 = c.V0 << 2;
                c.S2 = 1;
                do
                {
                    // Interrupts.Poll runs once per node, before that node's fields change.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0+8);
                    c.A1 = mem.ReadU16(c.S0+12);
                    c.V0 = c.V0 & c.S3;
                    mem.WriteU32(c.S0+8, c.V0);
                    c.V0 = c.S0 + c.S1;
                    c.A0 = mem.ReadU32(c.V0+32);
                    c.A1 = c.S2 << (int)(c.A1 & 31);
                    c.RA = 0x800B3124;
                    ClearOTagR_game(c, m);
                    // The next pointer is read after the clear. The loop stops at a node whose +4
                    // is 0.
                    c.S0 = mem.ReadU32(c.S0+4);
                }
                while (c.S0 != 0);
            }
            c.RA = mem.ReadU32(c.SP+32);
            c.S3 = mem.ReadU32(c.SP+28);
            c.S2 = mem.ReadU32(c.SP+24);
            c.S1 = mem.ReadU32(c.SP+20);
            c.S0 = mem.ReadU32(c.SP+16);
            c.SP += 40;
            return;
        }

        /// <summary>
        /// Builds nine 16-bit entries at A1 from the signed halfwords at A0+0, +2 and +4. Each
        /// halfword is looked up in a table of 32-bit words at a fixed address, yielding a low half
        /// Lk and a high half Hk for k = 0, 1, 2. No frame is used, and V0 returns A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3150(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            ulong product;
            // The low 12 bits of a value's magnitude index the table, times 4 bytes. The high half
            // is used as read, and the sign-extended low half is negated for negative inputs.
            // Example: -100 reads word 100 at byte 400 and negates its low half; 5000 reads word
            // 5000&4095 = 904.
            c.T7 = (uint)((short)mem.ReadU16(c.A0+0));
            c.V0 = c.A1;
            if ((int)c.T7 >= 0)
            {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T8 = c.T9 << 16;
                c.T3 = (uint)((int)c.T8 >> 16);
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            else
            {
                c.T7 = 0 - c.T7;
                c.T7 = c.T7 & 4095;
                c.T8 = c.T7 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T6 = c.T9 << 16;
                c.T6 = (uint)((int)c.T6 >> 16);
                c.T3 = 0 - c.T6;
                c.T0 = (uint)((int)c.T9 >> 16);
            }
            // For the second value, T4 holds L1 and T6 holds -L1, which goes straight to offset
            // 12.
            c.T7 = (uint)((short)mem.ReadU16(c.A0+2));
            if ((int)c.T7 >= 0)
            {
                c.T9 = c.T7 & 4095;
                c.T8 = c.T9 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T6 = c.T9 << 16;
                c.T4 = (uint)((int)c.T6 >> 16);
                c.T6 = 0 - c.T4;
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            else
            {
                c.T7 = 0 - c.T7;
                c.T7 = c.T7 & 4095;
                c.T8 = c.T7 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T6 = c.T9 << 16;
                c.T6 = (uint)((int)c.T6 >> 16);
                c.T4 = 0 - c.T6;
                c.T1 = (uint)((int)c.T9 >> 16);
            }
            // The multiplies are unsigned, but only LO is kept. Its 32 bits equal the signed
            // product whenever that product fits in 32 bits, and each product is then shifted
            // right arithmetically by 12.
            product = (ulong)c.T3 * c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = (uint)((short)mem.ReadU16(c.A0+4));
            mem.WriteU16(c.A1+12, (ushort)c.T6);
            c.T8 = c.LO;
            c.T6 = (uint)((int)c.T8 >> 12);
            product = (ulong)c.T0 * c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.A1+14, (ushort)c.T6);
            // Offset 14 gets L0*H1>>12 and offset 16 gets H0*H1>>12. Both branches store offset 16
            // before looking up the third value.
            if ((int)c.T7 >= 0)
            {
                c.T9 = c.T7 & 4095;
                c.T7 = c.LO;
                c.T6 = (uint)((int)c.T7 >> 12);
                mem.WriteU16(c.A1+16, (ushort)c.T6);
                c.T8 = c.T9 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T8 = c.T9 << 16;
                c.T5 = (uint)((int)c.T8 >> 16);
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            else
            {
                c.T8 = c.LO;
                c.T6 = (uint)((int)c.T8 >> 12);
                mem.WriteU16(c.A1+16, (ushort)c.T6);
                c.T7 = 0 - c.T7;
                c.T7 = c.T7 & 4095;
                c.T8 = c.T7 << 2;
                c.T9 = 2148401152;
                c.T9 = c.T9 + c.T8;
                c.T9 = mem.ReadU32(c.T9+4576);
                c.T8 = c.T9 << 16;
                c.T8 = (uint)((int)c.T8 >> 16);
                c.T5 = 0 - c.T8;
                c.T2 = (uint)((int)c.T9 >> 16);
            }
            // Offset 0 gets H1*H2>>12 and offset 6 gets L2*H1>>12.
            product = (ulong)c.T1 * c.T2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            mem.WriteU16(c.A1+0, (ushort)c.T6);
            product = (ulong)c.T5 * c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            // With t = L0*L1>>12, offset 2 gets (t*H2>>12)-(L2*H0>>12) and offset 8 gets
            // (t*L2>>12)+(H0*H2>>12).
            product = (ulong)c.T3 * c.T4;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.A1+6, (ushort)c.T6);
            c.T7 = c.LO;
            c.T8 = (uint)((int)c.T7 >> 12);
            product = (ulong)c.T8 * c.T2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            product = (ulong)c.T5 * c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            c.T7 = c.T6 - c.T9;
            product = (ulong)c.T0 * c.T2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.A1+2, (ushort)c.T7);
            c.T6 = c.LO;
            c.T7 = (uint)((int)c.T6 >> 12);
            product = (ulong)c.T8 * c.T5;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T6 = c.T9 + c.T7;
            // With u = L1*H0>>12, offset 4 gets (u*H2>>12)+(L0*L2>>12) and offset 10 gets
            // (u*L2>>12)-(L0*H2>>12).
            product = (ulong)c.T4 * c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.A1+8, (ushort)c.T6);
            c.T7 = c.LO;
            c.T8 = (uint)((int)c.T7 >> 12);
            product = (ulong)c.T8 * c.T2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T6 = (uint)((int)c.T7 >> 12);
            product = (ulong)c.T3 * c.T5;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            c.T9 = (uint)((int)c.T7 >> 12);
            c.T7 = c.T6 + c.T9;
            product = (ulong)c.T3 * c.T2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU16(c.A1+4, (ushort)c.T7);
            c.T6 = c.LO;
            c.T7 = (uint)((int)c.T6 >> 12);
            product = (ulong)c.T8 * c.T5;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T6 = c.LO;
            c.T9 = (uint)((int)c.T6 >> 12);
            c.T6 = c.T9 - c.T7;
            mem.WriteU16(c.A1+10, (ushort)c.T6);
            return;
        }

        /// <summary>
        /// Counts the bytes before the first zero byte at A0 and returns the count in V0. A null A0
        /// returns 0 at once. Example: bytes 'a', 'b', 0 give 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B33E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 0;
            if (c.A0 == 0)
            {
                c.V0 = 0;
                return;
            }
            // The sign-extending read matters only for the zero test, so bytes of 0x80 and above
            // are counted too. Interrupts.Poll runs once per counted byte.
            c.V0 = (uint)((sbyte)mem.ReadU8(c.A0));
            while (c.V0 != 0)
            {
                c.A0 = c.A0 + 1;
                Interrupts.Poll(c, m);
                c.V1 = c.V1 + 1;
                c.V0 = (uint)((sbyte)mem.ReadU8(c.A0));
            }
            // A0 ends one past the terminator, and V1 holds the count moved into V0.
            c.A0 = c.A0 + 1;
            c.V0 = c.V1;
            return;
        }

        /// <summary>
        /// Sets T2 to 160 and T1 to 57, then passes the context, memory and T2 to Dispatcher.Call.
        /// The registers that call leaves behind are the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3420(CpuContext c, IMemory m)
        {
            c.T2 = 160;
            c.T1 = 57;
            Dispatcher.Call(c, m, c.T2);
            return;
        }
    }
}
