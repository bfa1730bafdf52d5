/*
 * Routines that move words between memory buffers and a set of memory-mapped control words, and
 * that set up CD callbacks. Most of the control words are reached indirectly, by first reading a
 * pointer from a fixed global such as 0x800EC6D8 or 0x800EC6B8, so every routine here shares those
 * pointer slots. func_800B1F28 and func_800B1FB8 each wait on a sync routine, then write an
 * address, a size word and a start word. MDEC_in_sync_game and MDEC_out_sync_game poll a busy bit
 * with a bounded counter, and on timeout report through func_800B2184, which also resets the
 * control words. func_800B2288 sends CD control commands, registers func_800B230C as the ready
 * callback and forwards into StCdInterrupt_game.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {

/// <summary>
/// Copies A2 32-bit words from the address in A1 to the address in A0, advancing both by 4 per
/// word, and leaves the count copied in V1. For example, A2 = 3 copies three words and returns V1 =
/// 3.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1B34(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1B34
    PSMemory mem = (PSMemory)m;
    // A count of zero returns V1 = 0 at once, without reading or writing memory.
    if (c.A2 == 0u) {
        c.V1 = 0u;
        return;
    }
    c.V1 = 0u;
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.A1);
        c.A1 = c.A1 + 4u;
        c.V1 = c.V1 + 1u;
        mem.WriteU32(c.A0, c.V0);
        // The unsigned compare stops the loop once V1 reaches A2, so each of the A2 words is
        // written exactly once.
        c.V0 = c.V1 < c.A2 ? 1u : 0u;
        if (c.V0 == 0u) {
            break;
        }
        c.A0 = c.A0 + 4u;
    }
    c.A0 = c.A0 + 4u;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1B60(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1B60
    PSMemory mem = (PSMemory)m;
    // The 0x30 frame puts the caller's stack arguments at sp+0x40 (fifth) and sp+0x44 (sixth); S0
    // holds a channel index and S2 to S4 hold the remaining register arguments.
    c.SP = c.SP - 0x30u;
    mem.WriteU32(c.SP + 0x18u, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 0x20u, c.S2);
    c.S2 = c.A1;
    mem.WriteU32(c.SP + 0x24u, c.S3);
    c.S3 = c.A2;
    mem.WriteU32(c.SP + 0x28u, c.S4);
    c.S4 = c.A3;
    c.A0 = 0u;
    // Each channel owns a 16-byte block, so A1 = channel * 16; channel 2 gives offset 0x20 and a
    // status word at 0x1F8010A8.
    c.A1 = c.S0 << 4;
    c.V1 = 0x01000000u;
    mem.WriteU32(c.SP + 0x2Cu, c.RA);
    mem.WriteU32(c.SP + 0x1Cu, c.S1);
    c.V0 = 0x1F800000u;
    c.V0 = c.V0 + c.A1;
    c.V0 = mem.ReadU32(c.V0 + 0x1088u);
    // S1 takes only the low byte of the sixth argument, and it later decides whether the channel
    // bit is set or cleared.
    c.S1 = mem.ReadU8(c.SP + 0x44u);
    c.V0 = c.V0 & c.V1;
    c.A2 = 0x10000u;
    // While bit 0x01000000 of the channel status word is set, the loop polls up to 0x10000 times.
    // If the count runs out, it passes the status word to func_800AFEC8 with 0x800C7760 in A0 and
    // then continues anyway.
    if (c.V0 != 0u) {
        while (true) {
            Interrupts.Poll(c, m);
            if (c.A0 == c.A2) {
                c.At = 0x1F800000u;
                c.At = c.At + c.A1;
                c.A1 = mem.ReadU32(c.At + 0x1088u);
                c.A0 = 0x800C0000u;
                c.A0 = c.A0 + 0x7760u;
                c.RA = 0x800B1C18u;
                func_800AFEC8(c, m);
                break;
            }
            c.V0 = 0x1F800000u;
            c.V0 = c.V0 + c.A1;
            c.V0 = mem.ReadU32(c.V0 + 0x1088u);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.A0 = c.A0 + 1u;
                break;
            }
            c.A0 = c.A0 + 1u;
        }
    }
    c.V0 = 1u;
    Interrupts.Poll(c, m);
    // When S1 is exactly 1, bit S0 is set in the byte at offset 2 of the struct pointed to by
    // 0x800EC560; any other value clears it. For example, channel 3 gives mask 0x08.
    if (c.S1 == c.V0) {
        c.V1 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V1 - 0x3AA0u);
        c.A0 = mem.ReadU8(c.V1 + 2u);
        c.V0 = c.V0 << (int)(c.S0 & 31u);
        c.V0 = c.A0 | c.V0;
    } else {
        c.V1 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V1 - 0x3AA0u);
        c.V0 = c.V0 << (int)(c.S0 & 31u);
        c.A0 = mem.ReadU8(c.V1 + 2u);
        c.V0 = ~c.V0;
        c.V0 = c.A0 & c.V0;
    }
    mem.WriteU8(c.V1 + 2u, (byte)c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3AA0u);
    c.V0 = mem.ReadU32(c.V0);
    mem.WriteU32(c.SP + 0x10u, c.V0);
    // The enable bit index is channel * 4 + 3. Channel 2 gives 1 << 11 = 0x800, which is ORed into
    // the word pointed to by 0x800EC55C, keeping its other bits.
    c.A2 = c.S0 << 2;
    c.A2 = c.A2 + 3u;
    c.V1 = 1u;
    c.V1 = c.V1 << (int)(c.A2 & 31u);
    c.A1 = 0x1F800000u;
    c.A1 = c.A1 | 0x1080u;
    c.V0 = c.S0 << 4;
    c.A1 = c.V0 + c.A1;
    c.A0 = 0x800F0000u;
    c.A0 = mem.ReadU32(c.A0 - 0x3AA4u);
    c.V0 = c.S3 << 16;
    c.A2 = mem.ReadU32(c.A0);
    c.V0 = c.V0 | c.S4;
    c.A2 = c.A2 | c.V1;
    mem.WriteU32(c.A0, c.A2);
    // The channel block gets A1 in its first word and (A2 << 16) | A3 in its second. For example,
    // A2 = 0x10 and A3 = 0x20 give 0x00100020.
    mem.WriteU32(c.A1, c.S2);
    c.A1 = c.A1 + 4u;
    mem.WriteU32(c.A1, c.V0);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3ABCu);
    c.V0 = mem.ReadU8(c.V1);
    c.V0 = c.V0 & 0x40u;
    c.A1 = c.A1 + 4u;
    // This spins until bit 0x40 of the byte pointed to by 0x800EC544 is set; the loop has no
    // timeout.
    while (c.V0 == 0u) {
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU8(c.V1);
        c.V0 = c.V0 & 0x40u;
    }
    // Only after that wait is the fifth argument written to the third word of the channel block.
    c.V0 = mem.ReadU32(c.SP + 0x40u);
    mem.WriteU32(c.A1, c.V0);
    c.V0 = mem.ReadU32(c.A1);
    mem.WriteU32(c.SP + 0x10u, c.V0);
    c.RA = mem.ReadU32(c.SP + 0x2Cu);
    c.S4 = mem.ReadU32(c.SP + 0x28u);
    c.S3 = mem.ReadU32(c.SP + 0x24u);
    c.S2 = mem.ReadU32(c.SP + 0x20u);
    c.S1 = mem.ReadU32(c.SP + 0x1Cu);
    c.S0 = mem.ReadU32(c.SP + 0x18u);
    c.SP = c.SP + 0x30u;
}

/// <summary>
/// Takes a mode in A0. Mode 0 first calls func_800A91F0, then every mode goes to func_800B1E38; A0
/// is kept in S0 across the first call so that func_800B1E38 receives the original value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1D08(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1D08
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x10u, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 0x14u, c.RA);
    if (c.S0 == 0u) {
        c.RA = 0x800B1D24u;
        func_800A91F0(c, m);
    }
    c.A0 = c.S0;
    c.RA = 0x800B1D2Cu;
    func_800B1E38(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14u);
    c.S0 = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1D3C(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1D3C
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    // Flag bit 0 set clears bit 0x08000000 of the header word at A0, and flag bit 0 clear sets it.
    // Flag bit 1 set sets bit 0x02000000, and clear clears it. For example, flags = 2 leaves both
    // bits set.
    c.V0 = c.A1 & 1u;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    if (c.V0 != 0u) {
        c.V1 = 0xF7FF0000u;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 | 0xFFFFu;
        c.V0 = c.V0 & c.V1;
    } else {
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = 0x08000000u;
        c.V0 = c.V0 | c.V1;
    }
    mem.WriteU32(c.A0, c.V0);
    c.V0 = c.A1 & 2u;
    c.V1 = 0x02000000u;
    if (c.V0 != 0u) {
        c.V0 = mem.ReadU32(c.A0);
        c.V0 = c.V0 | c.V1;
    } else {
        c.V1 = 0xFDFF0000u;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 | 0xFFFFu;
        c.V0 = c.V0 & c.V1;
    }
    mem.WriteU32(c.A0, c.V0);
    // The low 16 bits of the updated header word become the size for func_800B1F28. A0 still
    // points at the header, so the header word itself is sent as the first word.
    c.A1 = mem.ReadU16(c.A0);
    c.RA = 0x800B1DA8u;
    func_800B1F28(c, m);
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// Passes A0 and A1 unchanged to func_800B1FB8 inside its own stack frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1DB8(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1DB8
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    c.RA = 0x800B1DC8u;
    func_800B1FB8(c, m);
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// With A0 = 0, waits through MDEC_out_sync_game and returns its V0: 0, or 0xFFFFFFFF after a
/// timeout. Any other A0 returns bit 24 of the word read by func_800B216C, which is 1 while that
/// bit is set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1DD8(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1DD8
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    if (c.A0 == 0u) {
        c.RA = 0x800B1DECu;
        MDEC_out_sync_game(c, m);
    } else {
        c.RA = 0x800B1DFCu;
        func_800B216C(c, m);
        c.V0 = c.V0 >> 24;
        c.V0 = c.V0 & 1u;
    }
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// Calls func_800A9250 with 1 as the first argument and the caller's A0 moved into the second.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1E14(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1E14
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    c.A1 = c.A0;
    c.A0 = 1u;
    c.RA = 0x800B1E28u;
    func_800A9250(c, m);
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// Dispatches on the mode in A0. Modes 0 and 1 run the reset sequence, and any other value is
/// reported through func_800AFEC8 with 0x800C7780 in A0 and the mode in A1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1E38(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1E38
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    c.A1 = c.A0;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    if (c.A1 == 0u) {
        // The reset writes 0x80000000 to the word pointed to by 0x800EC6D8, zeroes the words
        // pointed to by 0x800EC6AC and 0x800EC6B8, then writes 0x60000000 to the first word.
        // func_800B2184 repeats the same steps.
        c.V1 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V1 - 0x3928u);
        c.V0 = 0x80000000u;
        mem.WriteU32(c.V1, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = mem.ReadU32(c.V0 - 0x3954u);
        c.A0 = 0x800F0000u;
        c.A0 = c.A0 - 0x3A6Cu;
        mem.WriteU32(c.V0, 0u);
        c.V0 = 0x800F0000u;
        c.V0 = mem.ReadU32(c.V0 - 0x3948u);
        c.A1 = 0x20u;
        mem.WriteU32(c.V0, 0u);
        c.V1 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.V1 - 0x3928u);
        c.V0 = 0x60000000u;
        mem.WriteU32(c.V1, c.V0);
        c.RA = 0x800B1EA4u;
        // Mode 0 then sends two 0x20-byte tables, at 0x800EC594 and 0x800EC618, through
        // func_800B1F28. A size of 0x20 yields the size word 0x00010020.
        func_800B1F28(c, m);
        c.A0 = 0x800F0000u;
        c.A0 = c.A0 - 0x39E8u;
        c.A1 = 0x20u;
        c.RA = 0x800B1EB4u;
        func_800B1F28(c, m);
    } else {
        c.V0 = 1u;
        if (c.A1 == c.V0) {
            c.V0 = 0x80000000u;
            c.V1 = 0x800F0000u;
            c.V1 = mem.ReadU32(c.V1 - 0x3928u);
            mem.WriteU32(c.V1, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x3954u);
            mem.WriteU32(c.V0, 0u);
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x3948u);
            mem.WriteU32(c.V0, 0u);
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x3948u);
            c.V1 = 0x800F0000u;
            c.V1 = mem.ReadU32(c.V1 - 0x3928u);
            c.V0 = mem.ReadU32(c.V0);
            c.V0 = 0x60000000u;
            mem.WriteU32(c.V1, c.V0);
        } else {
            c.V0 = 0x80000000u;
            c.A0 = 0x800C0000u;
            c.A0 = c.A0 + 0x7780u;
            c.RA = 0x800B1F18u;
            func_800AFEC8(c, m);
        }
    }
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// Waits on MDEC_in_sync_game, then starts an input transfer of the buffer at A0, whose size in
/// bytes is in A1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1F28(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1F28
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x20u;
    mem.WriteU32(c.SP + 0x14u, c.S1);
    c.S1 = c.A0;
    mem.WriteU32(c.SP + 0x10u, c.S0);
    mem.WriteU32(c.SP + 0x18u, c.RA);
    c.S0 = c.A1;
    c.RA = 0x800B1F44u;
    MDEC_in_sync_game(c, m);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3924u);
    // The size word is (A1 >> 5) << 16 | 0x20. For example, A1 = 0x100 gives 8 and then
    // 0x00080020. Any size remainder below 32 bytes is dropped.
    c.S0 = c.S0 >> 5;
    c.V0 = mem.ReadU32(c.V1);
    c.S0 = c.S0 << 16;
    // ORs 0x88 into the word pointed to by 0x800EC6DC, keeping its other bits.
    c.V0 = c.V0 | 0x88u;
    mem.WriteU32(c.V1, c.V0);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x395Cu);
    // The first buffer word goes straight to the word pointed to by 0x800EC6D4. The address
    // written to the word pointed to by 0x800EC6A4 is A0 + 4, so the transfer starts after that
    // first word.
    c.V0 = c.S1 + 4u;
    mem.WriteU32(c.V1, c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3958u);
    c.S0 = c.S0 | 0x20u;
    mem.WriteU32(c.V0, c.S0);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x392Cu);
    c.V0 = mem.ReadU32(c.S1);
    c.A0 = 0x01000000u;
    mem.WriteU32(c.V1, c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3954u);
    // 0x01000201 goes to the word pointed to by 0x800EC6AC last, after the address and size are in
    // place.
    c.A0 = c.A0 | 0x201u;
    mem.WriteU32(c.V0, c.A0);
    c.RA = mem.ReadU32(c.SP + 0x18u);
    c.S1 = mem.ReadU32(c.SP + 0x14u);
    c.S0 = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x20u;
}

/// <summary>
/// Waits on MDEC_out_sync_game, then sets up an output transfer into the buffer at A0, whose size
/// in bytes is in A1; the size is encoded as in func_800B1F28.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B1FB8(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B1FB8
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x20u;
    mem.WriteU32(c.SP + 0x14u, c.S1);
    c.S1 = c.A0;
    mem.WriteU32(c.SP + 0x10u, c.S0);
    mem.WriteU32(c.SP + 0x18u, c.RA);
    c.S0 = c.A1;
    c.RA = 0x800B1FD4u;
    MDEC_out_sync_game(c, m);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3924u);
    c.V0 = mem.ReadU32(c.V1);
    c.S0 = c.S0 >> 5;
    c.V0 = c.V0 | 0x88u;
    mem.WriteU32(c.V1, c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3948u);
    c.S0 = c.S0 << 16;
    // The word pointed to by 0x800EC6B8 is cleared first, and 0x01000200 is written to it only
    // after the address and size are stored. This is the same word whose bit 24 MDEC_out_sync_game
    // polls.
    mem.WriteU32(c.V0, 0u);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3950u);
    c.S0 = c.S0 | 0x20u;
    mem.WriteU32(c.V0, c.S1);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x394Cu);
    c.V1 = 0x01000000u;
    mem.WriteU32(c.V0, c.S0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3948u);
    c.V1 = c.V1 | 0x200u;
    mem.WriteU32(c.V0, c.V1);
    c.RA = mem.ReadU32(c.SP + 0x18u);
    c.S1 = mem.ReadU32(c.SP + 0x14u);
    c.S0 = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x20u;
}

/// <summary>
/// Waits while bit 0x20000000 of the word pointed to by 0x800EC6D8 is set. It returns V0 = 0 if the
/// bit is clear or clears in time.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MDEC_in_sync_game(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x20u;
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3928u);
    c.V0 = 0x100000u;
    mem.WriteU32(c.SP + 0x18u, c.RA);
    mem.WriteU32(c.SP + 0x10u, c.V0);
    c.V0 = mem.ReadU32(c.V1);
    c.V1 = 0x20000000u;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0u) {
        c.V0 = 0u;
        // The counter at sp+0x10 starts at 0x100000 and is decremented before each recheck. It
        // wraps to 0xFFFFFFFF after 0x100001 decrements, at which point func_800B2184 is called
        // with 0x800C779C and V0 becomes 0xFFFFFFFF.
        c.A0 = 0xFFFFFFFFu;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.SP + 0x10u);
            c.V0 = c.V0 - 1u;
            mem.WriteU32(c.SP + 0x10u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x10u);
            if (c.V0 == c.A0) {
                c.A0 = 0x800C0000u;
                c.A0 = c.A0 + 0x779Cu;
                c.RA = 0x800B20A0u;
                func_800B2184(c, m);
                c.V0 = 0xFFFFFFFFu;
                break;
            }
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x3928u);
            c.V0 = mem.ReadU32(c.V0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 0u;
        }
    }
    c.RA = mem.ReadU32(c.SP + 0x18u);
    c.SP = c.SP + 0x20u;
}

/// <summary>
/// Works like MDEC_in_sync_game, but polls bit 0x01000000 of the word pointed to by 0x800EC6B8 and
/// reports a timeout with 0x800C77AC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MDEC_out_sync_game(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x20u;
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3948u);
    c.V0 = 0x100000u;
    mem.WriteU32(c.SP + 0x18u, c.RA);
    mem.WriteU32(c.SP + 0x10u, c.V0);
    c.V0 = mem.ReadU32(c.V1);
    c.V1 = 0x01000000u;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0u) {
        c.V0 = 0u;
        c.A0 = 0xFFFFFFFFu;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.SP + 0x10u);
            c.V0 = c.V0 - 1u;
            mem.WriteU32(c.SP + 0x10u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x10u);
            if (c.V0 == c.A0) {
                c.A0 = 0x800C0000u;
                c.A0 = c.A0 + 0x77ACu;
                c.RA = 0x800B2134u;
                func_800B2184(c, m);
                c.V0 = 0xFFFFFFFFu;
                break;
            }
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x3948u);
            c.V0 = mem.ReadU32(c.V0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 0u;
        }
    }
    c.RA = mem.ReadU32(c.SP + 0x18u);
    c.SP = c.SP + 0x20u;
}

/// <summary>
/// A leaf with no stack frame: returns in V0 the word pointed to by 0x800EC6D8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B216C(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B216C
    PSMemory mem = (PSMemory)m;
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3928u);
    c.V0 = mem.ReadU32(c.V0);
}

/// <summary>
/// Passes the caller's A0 to func_800AFEC8 as the second argument, with 0x800C77BC as the first. It
/// then runs the same reset writes as func_800B1E38 mode 1 and sets V0 = 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B2184(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B2184
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    c.A1 = c.A0;
    c.A0 = 0x800C0000u;
    c.A0 = c.A0 + 0x77BCu;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    c.RA = 0x800B21A0u;
    func_800AFEC8(c, m);
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3928u);
    c.V0 = 0x80000000u;
    mem.WriteU32(c.V1, c.V0);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3954u);
    mem.WriteU32(c.V0, 0u);
    c.V0 = 0x800F0000u;
    c.V0 = mem.ReadU32(c.V0 - 0x3948u);
    mem.WriteU32(c.V0, 0u);
    c.V0 = 0u;
    c.V1 = 0x800F0000u;
    c.V1 = mem.ReadU32(c.V1 - 0x3948u);
    c.A0 = 0x800F0000u;
    c.A0 = mem.ReadU32(c.A0 - 0x3928u);
    c.V1 = mem.ReadU32(c.V1);
    c.V1 = 0x60000000u;
    mem.WriteU32(c.A0, c.V1);
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

/// <summary>
/// Forwards the context and memory unchanged to LibCdStream.StUnSetRing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void StUnSetRing_game(CpuContext c, IMemory m) {
    LibCdStream.StUnSetRing(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B2288(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B2288
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x20u;
    mem.WriteU32(c.SP + 0x18u, c.S0);
    c.S0 = c.A0;
    c.A0 = 0x0Eu;
    c.A1 = c.SP + 0x10u;
    c.A2 = 0u;
    mem.WriteU32(c.SP + 0x1Cu, c.RA);
    // Only the low byte of A0 is stored in the one-byte stack buffer handed to CdControl_game with
    // command 0x0E. Bits above it, such as 0x100, are tested only here.
    mem.WriteU8(c.SP + 0x10u, (byte)c.S0);
    c.RA = 0x800B22ACu;
    CdControl_game(c, m);
    c.V0 = c.S0 & 0x100u;
    // When bit 0x100 is set, the word at 0x800F45A0 becomes 1 if bit 0x20 is clear and 0 if it is
    // set; for example, A0 = 0x1A0 stores 0. The data callback is then set to 0x800BFC44 and the
    // ready callback to func_800B230C.
    if (c.V0 == 0u) {
        c.V0 = c.S0 & 0x20u;
    } else {
        c.V0 = c.S0 & 0x20u;
        if (c.V0 == 0u) {
            c.V0 = 1u;
            c.At = 0x800F0000u;
            mem.WriteU32(c.At + 0x45A0u, c.V0);
        } else {
            c.V0 = 1u;
            c.At = 0x800F0000u;
            mem.WriteU32(c.At + 0x45A0u, 0u);
        }
        c.A0 = 0x800C0000u;
        c.A0 = c.A0 - 0x3BCu;
        c.RA = 0x800B22E0u;
        CdDataCallback_game(c, m);
        c.A0 = 0x800B0000u;
        c.A0 = c.A0 + 0x230Cu;
        c.RA = 0x800B22ECu;
        CdReadyCallback_game(c, m);
    }
    // Command 0x1B with no parameters is sent on both paths, after any callback setup.
    c.A0 = 0x1Bu;
    c.A1 = 0u;
    c.A2 = 0u;
    c.RA = 0x800B22FCu;
    CdControl_game(c, m);
    c.RA = mem.ReadU32(c.SP + 0x1Cu);
    c.S0 = mem.ReadU32(c.SP + 0x18u);
    c.SP = c.SP + 0x20u;
}

/// <summary>
/// Registered as the ready callback by func_800B2288; it forwards to StCdInterrupt_game inside its
/// own stack frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800B230C(CpuContext c, IMemory m) { // Recovered fn @ VRAM 0x800B230C
    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x10u, c.RA);
    c.RA = 0x800B231Cu;
    StCdInterrupt_game(c, m);
    c.RA = mem.ReadU32(c.SP + 0x10u);
    c.SP = c.SP + 0x18u;
}

}
