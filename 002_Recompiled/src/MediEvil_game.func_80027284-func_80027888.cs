/*
 * Projects a vertex set through the GTE, and keeps a singly linked list of variable-sized nodes
 * whose head word is at 2148466688 - 8048. func_80027284 reads an object pointer from the block at
 * 2148466688 - 8068 and transforms one vector from that object. Unless a flag word equals 1, it
 * adds that vector to every vertex. It then projects the vertices three at a time into 20-byte
 * records and splices those records into a list reached through GP. func_80027698 builds a node
 * from a descriptor and pushes it onto the front of the list. func_80027888 unlinks one node,
 * writes back its saved halfwords and passes the node to func_800A42B4, and func_80027650 does
 * this for every node and then clears the head.
 */
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Reads its object through the word at 2148466688 - 8068 + 8, at these offsets: a vector
        /// at +0/+4, a record count at +8, a vertex count at +12, a vertex array pointer at +16, a
        /// record base at +20, and link entries from +24 in 32-byte steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027284(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Reserves a 40-byte frame: RA goes at +36, S0 at +32, and the three 32-bit transform
            // results at +16, +20 and +24.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            c.RA = 2147644052u;
            func_8009C194(c, m);
            c.V0 = 2148466688u;
            // Follows two pointer fields at +12, starting from the block at 2148466688 - 8068, to
            // an optional handler. A zero word skips the indirect call, and S0 keeps the block
            // address either way.
            c.V1 = a.ReadU32(c.V0 - 8068u);
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V1 = a.ReadU32(c.V1 + 12u);
            if (c.V1 == 0u) {
                c.S0 = c.V0 - 8068u;
            } else {
                c.S0 = c.V0 - 8068u;
                c.RA = 2147644096u;
                // jalr c.V1
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            // The GP-relative pointer supplies two things: the first rotation matrix (five words
            // at +160, loaded into GTE control registers 0–4), and at +120 a base whose +8 word is
            // the list head used for splicing below.
            c.V1 = a.ReadU32(c.GP + 1504u);
            c.T7 = a.ReadU32(c.S0 + 8u);
            c.V0 = c.V1 + 160u;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147644116u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147644120u);
            c.T4 = a.ReadU32(c.V0 + 8u);
            c.T5 = a.ReadU32(c.V0 + 12u);
            c.T6 = a.ReadU32(c.V0 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147644136u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147644140u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147644144u);
            // The object's vector at +0/+4 goes through MVMVA with the matrix just loaded.
            // MAC1–MAC3 are stored at SP+16, +20 and +24 and are used twice: as per-vertex offsets
            // below, and as an addition to the translation before the second projection pass.
            uint temp_a2 = a.ReadU32(c.T7);
            ZalriVel.Runtime.Gte.Write(0, temp_a2);
            uint temp_a0 = a.ReadU32(c.T7 + 4u);
            ZalriVel.Runtime.Gte.Write(1, temp_a0);
            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
            c.V0 = a.ReadU32(c.V1 + 120u);
            c.A3 = a.ReadU32(c.T7 + 16u);
            c.T8 = c.V0 + 8u;
            c.V0 = c.SP + 16u;
            uint temp_t2 = ZalriVel.Runtime.Gte.Read(25);
            a.WriteU32(c.V0, temp_t2);
            uint temp_t1 = ZalriVel.Runtime.Gte.Read(26);
            a.WriteU32(c.V0 + 4u, temp_t1);
            uint temp_t0 = ZalriVel.Runtime.Gte.Read(27);
            a.WriteU32(c.V0 + 8u, temp_t0);
            c.V0 = 2148466688u;
            // When the word at 2148466688 - 4496 equals 1, the vertex array is left unchanged.
            c.V1 = a.ReadU32(c.V0 - 4496u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.T9 = 2148466688u;
            } else {
                c.T9 = 2148466688u;
                c.A2 = a.ReadU32(c.T7 + 12u);
                c.V0 = c.A2;
                if (c.V0 == 0u) {
                    c.A2 = c.A2 - 1u;
                } else {
                    // Runs once per vertex, using the count at +12, and not at all when that count
                    // is zero. Each 8-byte vertex has its three 16-bit components increased by the
                    // low halves of the MAC results and masked to 0..1023, so 1000 + 40 becomes
                    // 16.
                    c.A2 = c.A2 - 1u;
                    c.A1 = c.A3 + 4u;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.A3);
                        c.V1 = a.ReadU16(c.SP + 16u);
                        c.A0 = c.A2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 & 1023u;
                        a.WriteU16(c.A3, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A1 - 2u);
                        c.V1 = a.ReadU16(c.SP + 20u);
                        c.A2 = c.A2 - 1u;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 & 1023u;
                        a.WriteU16(c.A1 - 2u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A1);
                        c.V1 = a.ReadU16(c.SP + 24u);
                        c.A3 = c.A3 + 8u;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 & 1023u;
                        a.WriteU16(c.A1, (ushort)c.V0);
                        if (c.A0 == 0u) {
                            break;
                        }
                        c.A1 = c.A1 + 8u;
                    }
                    c.A1 = c.A1 + 8u;
                    c.T9 = 2148466688u;
                }
            }
            // Loads a second rotation matrix from five words at 2148466688 + 14756 and a fixed
            // translation of (-512, -512, 128). The translation is kept in the block at 528482304
            // + 96 so it can be adjusted and reloaded after the first projection pass.
            c.T9 = c.T9 + 14756u;
            c.T4 = a.ReadU32(c.T9);
            c.T5 = a.ReadU32(c.T9 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147644336u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147644340u);
            c.T4 = a.ReadU32(c.T9 + 8u);
            c.T5 = a.ReadU32(c.T9 + 12u);
            c.T6 = a.ReadU32(c.T9 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147644356u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147644360u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147644364u);
            c.V0 = 528482304u;
            c.V0 = c.V0 + 96u;
            c.V1 = 4294966784u;
            a.WriteU32(c.V0 + 20u, c.V1);
            a.WriteU32(c.V0 + 24u, c.V1);
            c.V1 = 128u;
            a.WriteU32(c.V0 + 28u, c.V1);
            c.T4 = a.ReadU32(c.V0 + 20u);
            c.T5 = a.ReadU32(c.V0 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147644404u);
            c.T6 = a.ReadU32(c.V0 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147644412u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147644416u);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            // The record base is the word at +20. When the word at 528482304 + 4 is zero, the base
            // moves forward by 20 bytes per record (count at +8); with 6 records that is 120
            // bytes, so the two values of that word select two separate record sets.
            c.T3 = a.ReadU32(c.T7 + 20u);
            if (c.V0 != 0u) {
                c.V1 = 1431633920u;
            } else {
                c.V1 = 1431633920u;
                c.V1 = a.ReadU32(c.T7 + 8u);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.T3 = c.T3 + c.V0;
                c.V1 = 1431633920u;
            }
            c.V0 = a.ReadU32(c.T7 + 12u);
            // Multiplying the vertex count by 1431655766, keeping the high word and subtracting
            // the count's sign bit is a signed division by 3. A count of 9 gives 12884901894,
            // whose high word is 3, so each pass handles one group of three vertices.
            c.V1 = c.V1 | 21846u;
            long temp_ps = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(temp_ps >> 0);
            c.HI = (uint)(temp_ps >> 32);
            // T0, T1 and A1 start one 60-byte step before the first three 20-byte records and
            // advance by 60 together, so there is one record per projected vertex.
            c.T0 = c.T3 - 60u;
            c.T1 = c.T3 - 40u;
            c.A1 = c.T3 - 20u;
            c.A3 = a.ReadU32(c.T7 + 16u);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T9 = c.HI;
            c.A2 = c.T9 - c.V0;
            c.V0 = c.A2;
            uint temp_a0_2;
            uint temp_a1;
            uint temp_a3;
            uint temp_v0_15;
            uint temp_v0_16;
            uint temp_v0_17;
            uint temp_v1_2;
            // Runs count / 3 times, and not at all when that is zero. Each pass loads three
            // vertices (24 bytes) into GTE data registers 0–5 and projects them with RTPT.
            if (c.V0 == 0u) {
                c.A2 = c.A2 - 1u;
            } else {
                c.A2 = c.A2 - 1u;
                c.T2 = 16711680u;
                c.T2 = c.T2 | 65535u;
                c.T4 = 4278190080u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    temp_a1 = a.ReadU32(c.A3);
                    ZalriVel.Runtime.Gte.Write(0, temp_a1);
                    temp_v1_2 = a.ReadU32(c.A3 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, temp_v1_2);
                    temp_a3 = a.ReadU32(c.A3 + 8u);
                    ZalriVel.Runtime.Gte.Write(2, temp_a3);
                    temp_v0_15 = a.ReadU32(c.A3 + 12u);
                    ZalriVel.Runtime.Gte.Write(3, temp_v0_15);
                    temp_v0_16 = a.ReadU32(c.A3 + 16u);
                    ZalriVel.Runtime.Gte.Write(4, temp_v0_16);
                    temp_v0_17 = a.ReadU32(c.A3 + 20u);
                    ZalriVel.Runtime.Gte.Write(5, temp_v0_17);
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                    c.A3 = c.A3 + 24u;
                    c.T0 = c.T0 + 60u;
                    c.A1 = c.A1 + 60u;
                    c.T1 = c.T1 + 60u;
                    c.A0 = c.T0 + 8u;
                    // Splices the three records into the list at T8. The third record's low 24
                    // bits take the head's current link while its top byte is kept. The head's low
                    // 24 bits are then set to the first record's address, so each group is placed
                    // in front of the ones linked before it.
                    c.V1 = a.ReadU32(c.A1);
                    c.V0 = a.ReadU32(c.T8);
                    c.V1 = c.V1 & c.T4;
                    c.V0 = c.V0 & c.T2;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.A1, c.V1);
                    c.V1 = a.ReadU32(c.T8);
                    c.V0 = c.T0 & c.T2;
                    c.V1 = c.V1 & c.T4;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.T8, c.V1);
                    c.V1 = c.T1 + 8u;
                    c.V0 = c.A1 + 8u;
                    // SXY0, SXY1 and SXY2 (GTE registers 12–14) are stored at +8 of the three
                    // records.
                    uint temp_s0_2 = ZalriVel.Runtime.Gte.Read(12);
                    a.WriteU32(c.A0, temp_s0_2);
                    uint temp_s2 = ZalriVel.Runtime.Gte.Read(13);
                    a.WriteU32(c.V1, temp_s2);
                    uint temp_s1 = ZalriVel.Runtime.Gte.Read(14);
                    a.WriteU32(c.V0, temp_s1);
                    c.V0 = c.A2;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A2 = c.A2 - 1u;
                }
                c.A2 = c.A2 - 1u;
            }
            c.V1 = 528482304u;
            c.V1 = c.V1 + 96u;
            // Adds the three 32-bit MAC results to the stored translation and reloads it. The
            // second pass therefore projects the same vertices shifted by the transformed object
            // vector.
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.A0 = a.ReadU32(c.SP + 16u);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.V1 + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 24u);
            c.A1 = a.ReadU32(c.SP + 20u);
            c.A0 = a.ReadU32(c.V1 + 28u);
            c.A2 = a.ReadU32(c.SP + 24u);
            c.V0 = c.V0 + c.A1;
            c.A0 = c.A0 + c.A2;
            a.WriteU32(c.V1 + 24u, c.V0);
            a.WriteU32(c.V1 + 28u, c.A0);
            c.T4 = a.ReadU32(c.V1 + 20u);
            c.T5 = a.ReadU32(c.V1 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147644732u);
            c.T6 = a.ReadU32(c.V1 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147644740u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147644744u);
            // Recomputes count / 3 and resets the record pointers, because the first pass moved
            // them past the last group.
            c.V1 = 1431633920u;
            c.V0 = a.ReadU32(c.T7 + 12u);
            c.V1 = c.V1 | 21846u;
            long temp_ph = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(temp_ph >> 0);
            c.HI = (uint)(temp_ph >> 32);
            c.T0 = c.T3 - 60u;
            c.T1 = c.T3 - 40u;
            c.A1 = c.T3 - 20u;
            c.A3 = a.ReadU32(c.T7 + 16u);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T9 = c.HI;
            c.A2 = c.T9 - c.V0;
            // Repeats the projection, testing the counter before each pass. Results go to +16 of
            // each record, and no linking is done here.
            while (true) {
                c.V0 = c.A2;
                if (c.V0 == 0u) {
                    break;
                }
                c.A2 = c.A2 - 1u;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                uint temp_s0 = a.ReadU32(c.A3);
                ZalriVel.Runtime.Gte.Write(0, temp_s0);
                uint temp_s2_2 = a.ReadU32(c.A3 + 4u);
                ZalriVel.Runtime.Gte.Write(1, temp_s2_2);
                uint temp_t1_2 = a.ReadU32(c.A3 + 8u);
                ZalriVel.Runtime.Gte.Write(2, temp_t1_2);
                uint temp_s3 = a.ReadU32(c.A3 + 12u);
                ZalriVel.Runtime.Gte.Write(3, temp_s3);
                uint temp_v0_2 = a.ReadU32(c.A3 + 16u);
                ZalriVel.Runtime.Gte.Write(4, temp_v0_2);
                uint temp_v1_4 = a.ReadU32(c.A3 + 20u);
                ZalriVel.Runtime.Gte.Write(5, temp_v1_4);
                ZalriVel.Runtime.Gte.Rtpt(12, false);
                c.A3 = c.A3 + 24u;
                c.T0 = c.T0 + 60u;
                c.T1 = c.T1 + 60u;
                c.A0 = c.T0 + 16u;
                c.A1 = c.A1 + 60u;
                c.V1 = c.T1 + 16u;
                c.V0 = c.A1 + 16u;
                uint temp_s1_2 = ZalriVel.Runtime.Gte.Read(12);
                a.WriteU32(c.A0, temp_s1_2);
                uint temp_s2_3 = ZalriVel.Runtime.Gte.Read(13);
                a.WriteU32(c.V1, temp_s2_3);
                uint temp_s4 = ZalriVel.Runtime.Gte.Read(14);
                a.WriteU32(c.V0, temp_s4);
            }
            c.A2 = c.A2 - 1u;
            // Links one more entry at T7 + 24 + 32 * (word at 528482304 + 4), using the same
            // splice that keeps the top byte. When that word is 1 the entry is at T7 + 56, so the
            // two values again pick separate entries.
            c.A1 = 16711680u;
            c.A1 = c.A1 | 65535u;
            c.A3 = 4278190080u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 4u);
            c.V0 = a.ReadU32(c.T8);
            c.A0 = c.A0 << 5;
            c.A2 = c.A0 + c.T7;
            c.V0 = c.V0 & c.A1;
            c.A0 = c.A0 + 24u;
            c.V1 = a.ReadU32(c.A2 + 24u);
            temp_a0_2 = c.T7 + c.A0;
            c.V1 = c.V1 & c.A3;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A2 + 24u, c.V1);
            c.V0 = a.ReadU32(c.T8);
            c.A0 = temp_a0_2 & c.A1;
            c.V0 = c.V0 & c.A3;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.T8, c.V0);
            // Calls func_8009C19C after all projection work, then restores RA and S0 from the
            // frame.
            c.RA = 2147644968u;
            func_8009C19C(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027638(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027640(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027648(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        }
        /// <summary>
        /// Empties the list headed by the word at 2148466688 - 8048, passing each node to
        /// func_80027888 and writing zero to the head at the end. An empty list only has its head
        /// cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027650(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = 2148466688u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 - 8048u);
            a.WriteU32(c.SP + 20u, c.RA);
            if (c.S0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The next link is read before func_80027888 runs, so the walk does not depend
                    // on the node's contents after that call unlinks it and hands it to
                    // func_800A42B4.
                    c.S0 = a.ReadU32(c.A0);
                    c.RA = 2147645048u;
                    func_80027888(c, m);
                    if (c.S0 == 0u) {
                        break;
                    }
                    c.A0 = c.S0;
                }
                c.A0 = c.S0;
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 2148466688u;
            // The head is zeroed even though each unlink already advanced it, which leaves the
            // list empty once the walk ends.
            a.WriteU32(c.V0 - 8048u, 0u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Takes a descriptor in A0 and a word in A1, builds a node sized for the entry count it
        /// works out, and pushes the node onto the front of the list. The node's address is
        /// returned in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027698(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 72u, c.S4);
            c.S4 = c.A1;
            a.WriteU32(c.SP + 68u, c.S3);
            c.S3 = 0u;
            c.V0 = 2148270080u;
            a.WriteU32(c.SP + 76u, c.RA);
            a.WriteU32(c.SP + 60u, c.S1);
            a.WriteU32(c.SP + 56u, c.S0);
            // Copies seven words from 2148270080 + 21744 into the frame at SP+24 using unaligned
            // loads and stores. Each word is read below as a pair of signed halfwords: a
            // threshold, then a value.
            c.T3 = c.V0 + 21744u;
            c.T0 = a.ReadWordLeft(c.T0, c.T3 + 3u);
            c.T0 = a.ReadWordRight(c.T0, c.T3 + 0u);
            c.T1 = a.ReadWordLeft(c.T1, c.T3 + 7u);
            c.T1 = a.ReadWordRight(c.T1, c.T3 + 4u);
            c.T2 = a.ReadWordLeft(c.T2, c.T3 + 11u);
            c.T2 = a.ReadWordRight(c.T2, c.T3 + 8u);
            a.WriteWordLeft(c.SP + 27u, c.T0);
            a.WriteWordRight(c.SP + 24u, c.T0);
            a.WriteWordLeft(c.SP + 31u, c.T1);
            a.WriteWordRight(c.SP + 28u, c.T1);
            a.WriteWordLeft(c.SP + 35u, c.T2);
            a.WriteWordRight(c.SP + 32u, c.T2);
            c.T0 = a.ReadWordLeft(c.T0, c.T3 + 15u);
            c.T0 = a.ReadWordRight(c.T0, c.T3 + 12u);
            c.T1 = a.ReadWordLeft(c.T1, c.T3 + 19u);
            c.T1 = a.ReadWordRight(c.T1, c.T3 + 16u);
            c.T2 = a.ReadWordLeft(c.T2, c.T3 + 23u);
            c.T2 = a.ReadWordRight(c.T2, c.T3 + 20u);
            a.WriteWordLeft(c.SP + 39u, c.T0);
            a.WriteWordRight(c.SP + 36u, c.T0);
            a.WriteWordLeft(c.SP + 43u, c.T1);
            a.WriteWordRight(c.SP + 40u, c.T1);
            a.WriteWordLeft(c.SP + 47u, c.T2);
            a.WriteWordRight(c.SP + 44u, c.T2);
            c.T0 = a.ReadWordLeft(c.T0, c.T3 + 27u);
            c.T0 = a.ReadWordRight(c.T0, c.T3 + 24u);
            a.WriteWordLeft(c.SP + 51u, c.T0);
            a.WriteWordRight(c.SP + 48u, c.T0);
            // Bit 2 (mask 4) of the descriptor's first halfword selects how the entry count S1 is
            // found. If clear, func_800A403C(3200, 0) provides a buffer S3 and func_8005BC34
            // returns the count; if set, the count comes from the copied table.
            c.V0 = a.ReadU16(c.S2);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.A0 = c.SP + 24u;
                c.A0 = 3200u;
                c.A1 = 0u;
                c.RA = 2147645348u;
                func_800A403C(c, m);
                c.S3 = c.V0;
                // func_8005BC34 gets the signed halfwords at +12, +14, +16 and +2 in A0–A3, with
                // 400 and the buffer passed as fifth and sixth arguments at SP+16 and SP+20.
                c.A0 = (uint)(short)a.ReadU16(c.S2 + 12u);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 14u);
                c.A2 = (uint)(short)a.ReadU16(c.S2 + 16u);
                c.A3 = (uint)(short)a.ReadU16(c.S2 + 2u);
                c.V0 = 400u;
                a.WriteU32(c.SP + 16u, c.V0);
                a.WriteU32(c.SP + 20u, c.S3);
                c.RA = 2147645384u;
                func_8005BC34(c, m);
                c.S1 = c.V0;
            } else {
                // Scans the table for the first entry whose threshold is greater than the signed
                // halfword at descriptor +2, and takes that entry's second halfword,
                // sign-extended, as the count. With thresholds 10, 20, 30 and a value of 15, the
                // second entry is chosen.
                c.A0 = c.SP + 24u;
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 2u);
                c.V1 = (uint)(short)a.ReadU16(c.SP + 24u);
                c.A1 = c.S3;
                while (true) {
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 1u;
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = c.A1 << 2;
                    c.V0 = c.SP + 24u;
                    c.A0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)a.ReadU16(c.S2 + 2u);
                    c.V1 = (uint)(short)a.ReadU16(c.A0);
                }
                c.A1 = c.A1 + 1u;
                c.V0 = a.ReadU16(c.A0 + 2u);
                c.V0 = c.V0 << 16;
                c.S1 = (uint)((int)c.V0 >> 16);
            }
            // Node size is 48 + 12 * (count + 1); a count of 4 gives 48 + 60 = 108 bytes, a
            // 48-byte header followed by 12-byte entries.
            c.V0 = c.S1 + 1u;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 48u;
            c.A1 = 0u;
            c.RA = 2147645416u;
            func_800A403C(c, m);
            c.S0 = c.V0;
            // func_800234C4 receives node + 8, the descriptor and 24. The halfword at node + 8 is
            // then read back and has bit 0 set.
            c.A0 = c.S0 + 8u;
            c.A1 = c.S2;
            c.A2 = 24u;
            c.RA = 2147645436u;
            func_800234C4(c, m);
            // Header layout: +0 link; +4 the A1 argument; +8 the 24 bytes passed from the
            // descriptor; +32 a pointer to the entries at +48; +36 the count; +40 an entry counter
            // starting at zero; +44 and +46 two cleared halfwords.
            c.V0 = c.S0 + 48u;
            a.WriteU32(c.S0 + 32u, c.V0);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU16(c.S0 + 8u);
            c.V0 = c.V0 - 8068u;
            a.WriteU32(c.S0 + 4u, c.S4);
            a.WriteU32(c.S0 + 36u, c.S1);
            a.WriteU32(c.S0 + 40u, 0u);
            a.WriteU16(c.S0 + 44u, (ushort)0);
            a.WriteU16(c.S0 + 46u, (ushort)0);
            c.V1 = c.V1 | 1u;
            a.WriteU16(c.S0 + 8u, (ushort)c.V1);
            // The word at 2148466688 - 8068 + 20 is the same list head that func_80027888 and
            // func_80027650 use at 2148466688 - 8048. The node takes the old head as its link and
            // becomes the new head.
            c.V1 = a.ReadU32(c.V0 + 20u);
            a.WriteU32(c.S0, c.V1);
            a.WriteU32(c.V0 + 20u, c.S0);
            c.V0 = a.ReadU16(c.S2);
            c.V0 = c.V0 & 4u;
            // Only when the bit is clear, func_80027914 gets the node and the buffer S3, and the
            // buffer is then passed to func_800A42B4. V0 holds the node on both paths.
            if (c.V0 != 0u) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.A0 = c.S0;
                c.A1 = c.S3;
                c.RA = 2147645532u;
                func_80027914(c, m);
                c.A0 = c.S3;
                c.RA = 2147645540u;
                func_800A42B4(c, m);
                c.V0 = c.S0;
            }
            c.RA = a.ReadU32(c.SP + 76u);
            c.S4 = a.ReadU32(c.SP + 72u);
            c.S3 = a.ReadU32(c.SP + 68u);
            c.S2 = a.ReadU32(c.SP + 64u);
            c.S1 = a.ReadU32(c.SP + 60u);
            c.S0 = a.ReadU32(c.SP + 56u);
            c.SP = c.SP + 80u;
        }
        /// <summary>
        /// Removes the node in A0 from the list headed at 2148466688 - 8048, writes back its saved
        /// halfwords, and passes the node to func_800A42B4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80027888(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 8048u);
            // V1 tracks the predecessor and stays zero when the node is the head. Otherwise the
            // walk follows links until the next link equals the node.
            c.V1 = 0u;
            if (c.V0 == c.A0) {
                a.WriteU32(c.SP + 16u, c.RA);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = c.V0;
                    c.V0 = a.ReadU32(c.V1);
                } while (c.V0 != c.A0);
            }
            // If there is a predecessor, its link is set to the node's link; if not, the head
            // moves to the node's link.
            if (c.V1 != 0u) {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.A0);
                a.WriteU32(c.V1, c.V0);
            } else {
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.A0);
                a.WriteU32(c.V0 - 8048u, c.V1);
            }
            // Entries are 12 bytes: a target address at +0 and a halfword at +4. Each pass reads
            // one entry and writes its halfword to its address, with the last write after the
            // break. Exactly the count at +40 is written, and a count of zero or less writes none.
            c.A2 = a.ReadU32(c.A0 + 40u);
            c.A1 = a.ReadU32(c.A0 + 32u);
            if ((int)c.A2 > 0) {
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A2 = c.A2 - 1u;
                    c.V1 = a.ReadU32(c.A1);
                    c.V0 = a.ReadU16(c.A1 + 4u);
                    c.A1 = c.A1 + 12u;
                    if ((int)c.A2 <= 0) {
                        break;
                    }
                    a.WriteU16(c.V1, (ushort)c.V0);
                }
                a.WriteU16(c.V1, (ushort)c.V0);
            }
            // A0 still holds the node here, so the node itself is what func_800A42B4 receives.
            c.RA = 2147645700u;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

    }

}
