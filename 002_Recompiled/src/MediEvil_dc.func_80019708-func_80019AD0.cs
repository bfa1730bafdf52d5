/*
 * Updates fields of a shared object whose address is read from the fixed base 528482304 plus 164;
 * every method works on the register fields of CpuContext and on memory cast to PSMemory.
 * func_80019708 follows that object to a second record, may compute a 16-bit position into a block
 * at base+128 and pass it to func_80043434, then sets flag bits and releases a handle.
 * func_80019944 clears some flag bits, picks one of twelve case blocks from a table indexed by a
 * byte of the object, and ends in a common tail that may call func_80048548(193, 1). The four
 * methods after it each repeat one case block plus that tail, reusing func_80019944's 40-byte
 * frame instead of allocating one.
 */
using ZalriVel.Runtime;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_dc {
    /// <summary>
    /// Allocates a 40-byte frame holding S0, S1 and RA, and keeps S1 as the record read from word
    /// (object+144) for the whole method. Position work runs only when byte 6 of the record at
    /// object+12 is 1, the record's first word is not 18, and bit 32 of object+76 is set. The flag
    /// update at object-independent address 2148466688-4564 and the handle release at S1+156 run on
    /// every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019708(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.A0 = c.S1 + 76u;
        c.RA = 2147587884u;
        // Receives S1+76, an address inside the record, not a value read from it.
        func_8003C3F4(c, m);
        c.A0 = a.ReadU32(c.S1 + 116u);
        c.RA = 2147587896u;
        func_8002BA9C(c, m);
        // Reloads the object pointer because the two calls above may have changed registers; A0
        // becomes the record at object+12, used by the tests below.
        c.A2 = a.ReadU32(c.S0 + 164u);
        c.A0 = a.ReadU32(c.A2 + 12u);
        c.V1 = a.ReadU8(c.A0 + 6u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.S1);
            c.V0 = 18u;
            if (c.V1 == c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.A2 + 76u);
                c.V0 = c.V0 & 32u;
                if (c.V0 == 0u) {
                    c.A3 = 528482304u;
                } else {
                    c.A3 = 528482304u;
                    c.V1 = a.ReadU16(c.A2 + 36u);
                    c.V0 = a.ReadU16(c.A0 + 20u);
                    // dx is the halfword at object+36 minus the halfword at record+20, cut to 16
                    // bits and sign-extended by the shift pair below, so a difference of 65535
                    // becomes -1.
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long mulres = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mulres;
                    c.HI = (uint)(mulres >> 32);
                    // Stores the 16-bit dx at base+128 now; both branches below overwrite this
                    // slot with a position.
                    a.WriteU16(c.A3 + 128u, (ushort)c.V1);
                    c.V0 = a.ReadU32(c.A2 + 12u);
                    c.A0 = a.ReadU16(c.A2 + 44u);
                    c.V0 = a.ReadU16(c.V0 + 24u);
                    // dz is the halfword at object+44 minus the halfword at record+24, handled the
                    // same way as dx.
                    c.A0 = c.A0 - c.V0;
                    c.A1 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mulres = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mulres;
                    c.HI = (uint)(mulres >> 32);
                    c.T0 = c.A3 + 128u;
                    // 65536 | 24463 is 90000, so the branch below is taken when dx²+dz² > 90000,
                    // that is a distance above 300; for dx=200, dz=250 the sum is 102500 and the
                    // object's own coordinates are used.
                    c.V1 = 65536u;
                    c.V1 = c.V1 | 24463u;
                    c.T2 = c.LO;
                    c.V0 = c.A1 + c.T2;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0u) {
                        a.WriteU16(c.T0 + 4u, (ushort)c.A0);
                        c.V0 = a.ReadU16(c.A2 + 36u);
                        a.WriteU16(c.A3 + 128u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A2 + 40u);
                        a.WriteU16(c.T0 + 2u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A2 + 44u);
                    } else {
                        a.WriteU16(c.T0 + 4u, (ushort)c.A0);
                        c.A1 = a.ReadU32(c.A2 + 12u);
                        // Table base 2148401152+4576 holds 64-byte entries selected by byte 17 of
                        // the record; entry bytes 0 and 2 are signed halfword offsets.
                        c.A0 = 2148401152u;
                        c.V0 = a.ReadU8(c.A1 + 17u);
                        c.A0 = c.A0 + 4576u;
                        c.V0 = c.V0 << 6;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(short)a.ReadU16(c.V0);
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.V0 << 4;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU16(c.A1 + 20u);
                        c.V1 = (uint)((int)c.V1 >> 10);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.A3 + 128u, (ushort)c.V0);
                        c.A1 = a.ReadU32(c.A2 + 12u);
                        c.V0 = a.ReadU8(c.A1 + 17u);
                        c.V0 = c.V0 << 6;
                        c.V0 = c.V0 + c.A0;
                        // Same scaling for the second offset, added to the record's halfword at
                        // +24 to give the value stored at base+132.
                        c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.V0 << 4;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU16(c.A1 + 24u);
                        c.V1 = (uint)((int)c.V1 >> 10);
                        c.V0 = c.V0 + c.V1;
                    }
                    a.WriteU16(c.T0 + 4u, (ushort)c.V0);
                    c.V1 = 528482304u;
                    c.T0 = c.V1 + 128u;
                    c.V0 = 528482304u;
                    c.A1 = a.ReadU8(c.S1);
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.A2 = a.ReadU16(c.V1 + 128u);
                    c.A3 = a.ReadU16(c.V0 + 40u);
                    c.V0 = a.ReadU16(c.T0 + 4u);
                    // func_80043434 receives A0=5, A1 the first byte of S1, A2 the halfword at
                    // base+128, A3 the object's halfword at +40, and two stack words: base+132 at
                    // SP+16 and 0 at SP+20.
                    c.A0 = 5u;
                    a.WriteU32(c.SP + 20u, 0u);
                    a.WriteU32(c.SP + 16u, c.V0);
                    c.RA = 2147588276u;
                    func_80043434(c, m);
                    c.V1 = 2148466688u;
                    c.V1 = c.V1 - 5744u;
                    c.V0 = a.ReadU32(c.V1 + 40u);
                    // Sets bit 262144 in the word at 2148466688-5744+40 after the call.
                    c.A0 = 262144u;
                    c.V0 = c.V0 | c.A0;
                    a.WriteU32(c.V1 + 40u, c.V0);
                    c.RA = 2147588304u;
                    func_800434EC(c, m);
                    // The result of func_800434EC in V0 is used as a pointer; bit 512 is set in
                    // the word at +40 of the record it holds at +12.
                    c.V1 = a.ReadU32(c.V0 + 12u);
                    c.V0 = a.ReadU32(c.V1 + 40u);
                    c.V0 = c.V0 | 512u;
                    a.WriteU32(c.V1 + 40u, c.V0);
                }
                c.V0 = 2148466688u;
            }
        }
        c.V1 = a.ReadU32(c.V0 - 4564u);
        c.V0 = 20u;
        // When the word at 2148466688-4564 equals 20, bit 16 is set in word +4 of the record at
        // S1+120.
        if (c.V1 == c.V0) {
            c.V1 = a.ReadU32(c.S1 + 120u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 4u, c.V0);
        }
        c.A0 = a.ReadU32(c.S1 + 156u);
        // S0 now holds 0xFFFFFFFF, which marks the handle at S1+156 as empty;
        // func_8006820C(handle, 1) runs only for a non-empty handle, which is then reset so a
        // second run does not call it again.
        c.S0 = uint.MaxValue;
        if (c.A0 != c.S0) {
            c.A1 = 1u;
            c.RA = 2147588396u;
            func_8006820C(c, m);
            a.WriteU32(c.S1 + 156u, c.S0);
        }
        // Restores RA, S1 and S0 from the frame and pops the 40 bytes.
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Sets bit 1 of a halfword reached through object+124, then chooses a case from the byte at
    /// object+92. Handled cases fall through to a common tail that clears word +24 of the record at
    /// object+140 and calls func_80048548(193, 1) only when the low two bits of func_800A43B8's
    /// result are zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019944(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU32(c.A0 + 124u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 174u);
        c.A1 = 4294967055u;
        c.V0 = c.V0 | 1u;
        a.WriteU16(c.V1 + 174u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 80u);
        c.V1 = a.ReadU8(c.A0 + 92u);
        c.V0 = c.V0 & c.A1;
        // The byte minus 5, sign-extended to 8 bits, then compared unsigned against 18: byte 7
        // gives index 2 and reads the table word at 2147549184+360+8, while byte 3 gives -2, fails
        // the test and selects case 2147589388.
        c.V1 = c.V1 - 5u;
        c.V1 = c.V1 << 24;
        c.V1 = (uint)((int)c.V1 >> 24);
        a.WriteU32(c.A0 + 80u, c.V0);
        c.V0 = (uint)(c.V1 < 18u ? 1 : 0);
        uint switchv;
        long mulhres;
        if (c.V0 == 0u) {
            c.V0 = 2147549184u;
            switchv = 2147589388u;
        } else {
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 360u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            switchv = c.V0;
        }
        // A table word that matches no case is passed to the dispatcher's Call with the target in
        // V0, and the method returns at once without running the tail or restoring RA, S0 and SP.
        switch (switchv) {
            case 2147588540u:
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 240u;
                a.WriteU32(c.V1 + 80u, c.V0);
                break;
            // Sets bit 4096 in the word pointed to by object+128 only when byte 6 of the record at
            // object+12 is 1; func_80048548 is then called with 197 and 1 either way.
            case 2147588572u:
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.A0 + 12u);
                c.V1 = a.ReadU8(c.V0 + 6u);
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.V1 = a.ReadU32(c.A0 + 128u);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 4096u;
                    a.WriteU32(c.V1, c.V0);
                }
                c.A0 = 197u;
                c.A1 = 1u;
                c.RA = 2147588900u;
                func_80048548(c, m);
                break;
            // Copies words +36, +40 and +44 of the record at word (word at 2148466688-9412)+1328
            // into words +8, +12 and +16 of the record at object+140, then passes those three
            // slots and object+36 to func_8003B088 with A2=SP+24 and A3=0.
            case 2147588640u:
                c.S0 = 528482304u;
                c.V0 = 2148466688u;
                c.A0 = a.ReadU32(c.V0 - 9412u);
                c.A1 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.A0 + 1328u);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.V0 + 36u);
                a.WriteU32(c.V1 + 8u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 1328u);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.V0 + 40u);
                c.A2 = c.SP + 24u;
                a.WriteU32(c.V1 + 12u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 1328u);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.V0 + 44u);
                c.A3 = 0u;
                a.WriteU32(c.V1 + 16u, c.V0);
                c.A0 = a.ReadU32(c.A1 + 140u);
                c.A1 = c.A1 + 36u;
                c.A0 = c.A0 + 8u;
                c.RA = 2147588732u;
                func_8003B088(c, m);
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 140u);
                // The halfword func_8003B088 left at SP+26 is stored at +78 of the object+140
                // record.
                c.V0 = a.ReadU16(c.SP + 26u);
                a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.RA = 2147588756u;
                func_800A43B8(c, m);
                // 0x88888889 with the high-word multiply, the add, shift by 5 and sign correction
                // yields the quotient by 60; subtracting quotient*60 leaves the remainder, so a
                // result of 130 gives 10 and then 70 is stored at object+98, keeping a
                // non-negative result in 60..119.
                c.V1 = 2290614272u;
                c.V1 = c.V1 | 34953u;
                mulhres = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulhres);
                c.HI = (uint)(mulhres >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 + 60u;
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            case 2147588816u:
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = 5u;
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            case 2147588832u:
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                // A2 is 4294953296, which is -14000 as a signed value; A1 and A3 are the object's
                // signed halfwords at +20 and +32 doubled, and two stack words of 1 are passed to
                // func_8003C74C.
                c.A2 = 4294953296u;
                c.A1 = (uint)(short)a.ReadU16(c.A0 + 20u);
                c.A3 = (uint)(short)a.ReadU16(c.A0 + 32u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.A1 = c.A1 << 1;
                c.A3 = c.A3 << 1;
                c.V0 = c.V0 | 2064u;
                a.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = 1u;
                a.WriteU32(c.SP + 16u, c.V0);
                a.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147588888u;
                func_8003C74C(c, m);
                c.A0 = 198u;
                c.A1 = 1u;
                c.RA = 2147588900u;
                func_80048548(c, m);
                break;
            case 2147588908u:
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = 120u;
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            // Same func_8003B088 call as case 2147588640, but on the record's +36 slot directly
            // rather than copied values.
            case 2147588924u:
                c.A2 = c.SP + 24u;
                c.A3 = 0u;
                c.V0 = 2148466688u;
                c.S0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 - 9412u);
                c.A1 = a.ReadU32(c.S0 + 164u);
                c.A0 = a.ReadU32(c.V0 + 1328u);
                c.A1 = c.A1 + 36u;
                c.A0 = c.A0 + 36u;
                c.RA = 2147588964u;
                func_8003B088(c, m);
                c.RA = 2147588972u;
                func_800A43B8(c, m);
                // Bit 0 of func_800A43B8's result chooses whether 1024 is subtracted from or added
                // to the halfword at SP+26; masking with 4095 wraps it, so 3500+1024 = 4524
                // becomes 428.
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU16(c.SP + 26u);
                    c.V1 = a.ReadU32(c.S0 + 164u);
                    c.V0 = c.V0 - 1024u;
                } else {
                    c.V0 = a.ReadU16(c.SP + 26u);
                    c.V1 = a.ReadU32(c.S0 + 164u);
                    c.V0 = c.V0 + 1024u;
                }
                c.V1 = a.ReadU32(c.V1 + 140u);
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                break;
            // Sets bits 2064 in object+80, clears bits 4 and 8 of byte object+52 (mask 243), and
            // sets bits 32776 in object+84.
            case 2147589028u:
                c.A1 = 528482304u;
                c.A0 = a.ReadU32(c.A1 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = a.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 | 2064u;
                a.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 84u);
                c.V1 = c.V1 & 243u;
                a.WriteU8(c.A0 + 52u, (byte)c.V1);
                c.V1 = a.ReadU32(c.A1 + 164u);
                c.V0 = c.V0 | 32776u;
                a.WriteU32(c.A0 + 84u, c.V0);
                // Follows object+116, then +8, +20 and the word there, and writes 20 into the
                // three bytes at offsets 16, 17 and 18 of that target.
                c.V0 = a.ReadU32(c.V1 + 116u);
                c.V0 = a.ReadU32(c.V0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 20u);
                c.V0 = a.ReadU32(c.V0);
                c.V1 = 20u;
                a.WriteU8(c.V0 + 16u, (byte)c.V1);
                c.V0 = c.V0 + 16u;
                a.WriteU8(c.V0 + 1u, (byte)c.V1);
                a.WriteU8(c.V0 + 2u, (byte)c.V1);
                break;
            case 2147589132u:
                c.A0 = 1u;
                c.RA = 2147589140u;
                func_800482FC(c, m);
                c.V0 = 528482304u;
                c.A0 = a.ReadU32(c.V0 + 164u);
                c.V0 = 15u;
                a.WriteU16(c.A0 + 98u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.A0 + 84u);
                // Mask 4294967287 clears only bit 8 of object+84, one of the bits case 2147589028
                // sets.
                c.V1 = 4294967287u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 84u, c.V0);
                break;
            case 2147589176u:
                c.A0 = 0u;
                c.RA = 2147589184u;
                func_800482FC(c, m);
                c.S0 = 528482304u;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 243u;
                a.WriteU8(c.V1 + 52u, (byte)c.V0);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V0 = c.V0 | 16u;
                a.WriteU32(c.V1 + 80u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 12u);
                // The record's signed halfwords at +20, +22 and +24 go to func_800485EC as A0..A2
                // with A3=1.
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 20u);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 22u);
                c.A2 = (uint)(short)a.ReadU16(c.V0 + 24u);
                c.A3 = 1u;
                c.RA = 2147589256u;
                func_800485EC(c, m);
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.V0 = a.ReadU8(c.V0 + 17u);
                c.A0 = a.ReadU32(c.V1 + 128u);
                // Byte 17 of the record times 16 is written to halfword +66 of the record at
                // object+128, then bit 131072 is set in that record's first word.
                c.V0 = c.V0 << 4;
                a.WriteU16(c.A0 + 66u, (ushort)c.V0);
                c.A0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU32(c.A0);
                c.V1 = 131072u;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0, c.V0);
                break;
            case 2147589316u:
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.A0 = a.ReadU32(c.V1 + 140u);
                // Widens the record's signed halfwords at +20, +22 and +24 into words +8, +12 and
                // +16 of the object+140 record, so -1 is stored as 0xFFFFFFFF.
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
                a.WriteU32(c.A0 + 8u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.A0 = a.ReadU32(c.V1 + 140u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
                a.WriteU32(c.A0 + 12u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
                a.WriteU32(c.V1 + 16u, c.V0);
                break;
            case 2147589388u:
                c.RA = 2147589396u;
                func_800A43B8(c, m);
                // 0x1B4E81B5 with the shift by 5 and sign correction yields the quotient by 300;
                // the remainder is stored, so a result of 1000 gives quotient 3 and stores 100 at
                // object+98.
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                mulhres = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulhres);
                c.HI = (uint)(mulhres >> 32);
                c.A1 = 528482304u;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = a.ReadU32(c.A1 + 164u);
                c.V0 = c.V0 - c.A0;
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            default:
                Call(c, m, c.V0);
                return;
        }
        // Common tail shared by every handled case.
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147589484u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u) {
            c.A0 = 193u;
        } else {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147589504u;
            func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Repeats case 2147588540 and the common tail. It allocates no frame, yet reads RA and S0 from
    /// SP+36 and SP+32 and pops 40 bytes, so it only balances when entered with the frame
    /// func_80019944 builds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800199BC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = c.V0 | 240u;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147589484u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u) {
            c.A0 = 193u;
        } else {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147589504u;
            func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Repeats case 2147588572 and the common tail; like func_800199BC it relies on func_80019944's
    /// 40-byte frame for its epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800199DC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = a.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 4096u;
            a.WriteU32(c.V1, c.V0);
        }
        c.A0 = 197u;
        c.A1 = 1u;
        c.RA = 2147588900u;
        func_80048548(c, m);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147589484u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u) {
            c.A0 = 193u;
        } else {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147589504u;
            func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Repeats case 2147588640 and the common tail, using func_80019944's frame both for the SP+24
    /// scratch area given to func_8003B088 and for the saved RA and S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019A20(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.S0 = 528482304u;
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9412u);
        c.A1 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 1328u);
        c.V1 = a.ReadU32(c.A1 + 140u);
        c.V0 = a.ReadU32(c.V0 + 36u);
        a.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328u);
        c.V1 = a.ReadU32(c.A1 + 140u);
        c.V0 = a.ReadU32(c.V0 + 40u);
        c.A2 = c.SP + 24u;
        a.WriteU32(c.V1 + 12u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328u);
        c.V1 = a.ReadU32(c.A1 + 140u);
        c.V0 = a.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        a.WriteU32(c.V1 + 16u, c.V0);
        c.A0 = a.ReadU32(c.A1 + 140u);
        c.A1 = c.A1 + 36u;
        c.A0 = c.A0 + 8u;
        c.RA = 2147588732u;
        func_8003B088(c, m);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V1 = a.ReadU32(c.V0 + 140u);
        c.V0 = a.ReadU16(c.SP + 26u);
        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
        c.RA = 2147588756u;
        func_800A43B8(c, m);
        // Same division by 60 as case 2147588640: the remainder plus 60 is stored at object+98.
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        long mulhres = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(mulhres);
        c.HI = (uint)(mulhres >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = c.T0 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = c.V0 + 60u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147589484u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u) {
            c.A0 = 193u;
        } else {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147589504u;
            func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Repeats case 2147588816, storing 5 at object+98, then the common tail; the epilogue again
    /// assumes func_80019944's 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019AD0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 5u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147589484u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u) {
            c.A0 = 193u;
        } else {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147589504u;
            func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
}
