/*
 * Routines that work on a shared block whose address is the word at 0x1F800000+164 (R below), its
 * sub-block B at R+140 and a second block C at R+128. They test flag bits in the word at R+104 and
 * the sign of the halfword at R+98, copy a three-word vector from the object B points to into
 * B+8..16, store call results in B+24 or B+0, and end by passing a code with A1 = 1 to
 * func_80046D74. func_8004084C turns a squared distance and a func_8003B218 value into code 4, 5
 * or 12 for func_80040684, while func_80040998 sets up global state, including a pool of 50
 * pointers and a zeroed R pointer, then calls an optional handler. Every method uses the shared
 * CpuContext: arguments go in A0–A3 with a fifth word at SP+16, results come back in V0, and RA,
 * S0 and S1 are kept in a stack frame. func_800402D0, func_800403CC and func_80040410 pop a frame
 * they do not push, so the caller must have set it up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Expects V1 and the word at A0+140 to point to B, S0 and S1 to hold the arguments for the
    /// later calls, and a 40-byte frame holding S0, S1 and RA at SP+24..32. Returns V0 = 1 only
    /// when func_8004A184 returns 0 and B+0 is nonzero. When B+0 is also zero, it hands off to
    /// func_80040204 with A0 = 5. Every other path returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800402D0(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory; every method here
        // repeats it.
        PSMemory a = (PSMemory)m;
        // Each of the three words at offsets 36, 40 and 44 of the object pointed to by B's first
        // word is copied into B+8, B+12 and B+16, rereading B from A0+140 before each word.
        c.V0 = a.ReadU32(c.V1);
        
        c.V0 = a.ReadU32(c.V0 + 36u);
        
        a.WriteU32(c.V1 + 8u, c.V0);
        
        c.V1 = a.ReadU32(c.A0 + 140u);
        
        c.V0 = a.ReadU32(c.V1);
        
        c.V0 = a.ReadU32(c.V0 + 40u);
        
        a.WriteU32(c.V1 + 12u, c.V0);
        
        c.V1 = a.ReadU32(c.A0 + 140u);
        
        c.V0 = a.ReadU32(c.V1);
        
        c.V0 = a.ReadU32(c.V0 + 44u);
        
        a.WriteU32(c.V1 + 16u, c.V0);
        
        // R is fetched again from 0x1F800000+164 instead of being reused, and a nonzero test on
        // B+24 picks which routine runs.
        c.V0 = 0x1F800000u;
        
        c.V0 = a.ReadU32(c.V0 + 164u);
        
        c.A3 = a.ReadU32(c.V0 + 140u);
        
        c.V0 = a.ReadU32(c.A3 + 24u);
        
        if (c.V0 != 0u) {
            // B+24 nonzero: func_8004A2E0 gets S1, the words at S0+112 and S0+108, B+28, and 1025
            // as a fifth argument stored at SP+16 in the frame.
            c.A0 = c.S1;
            
            c.V0 = 1025u;
            
            a.WriteU32(c.SP + 16u, c.V0);
            
            c.A1 = a.ReadU32(c.S0 + 112u);
            
            c.A2 = a.ReadU32(c.S0 + 108u);
            
            c.A3 = c.A3 + 28u;
            
            // RA is loaded with the return address the callee may save and return through; this
            // method's own RA is restored from the frame at exit.
            c.RA = 0x800403ACu;
            func_8004A2E0(c, m);
            
            // The result replaces B+24 whether or not it is zero, so a zero result makes the next
            // call take the func_8004A184 branch; V0 ends as 0 either way.
            c.V1 = 0x1F800000u;
            
            c.V1 = a.ReadU32(c.V1 + 164u);
            
            c.A0 = c.V0;
            
            c.V1 = a.ReadU32(c.V1 + 140u);
            
            c.V0 = 0u;
            
            if (c.A0 == 0u) {
                a.WriteU32(c.V1 + 24u, c.A0);
            } else {
                a.WriteU32(c.V1 + 24u, c.A0);
                
                c.V0 = 0u;
            }
        } else {
            // B+24 zero: func_8004A184 takes the word at S0+104 instead of S0+112 and gets no
            // fifth argument.
            c.A0 = c.S1;
            
            c.A1 = a.ReadU32(c.S0 + 104u);
            
            c.A2 = a.ReadU32(c.S0 + 108u);
            
            c.A3 = c.A3 + 28u;
            
            c.RA = 0x80040354u;
            func_8004A184(c, m);
            
            c.A0 = 0x1F800000u;
            
            c.A0 = a.ReadU32(c.A0 + 164u);
            
            c.V1 = a.ReadU32(c.A0 + 140u);
            
            // A nonzero result is stored in B+24 and the method returns 0, so the next call uses
            // func_8004A2E0.
            if (c.V0 != 0u) {
                a.WriteU32(c.V1 + 24u, c.V0);
                
                c.V0 = 0u;
            } else {
                a.WriteU32(c.V1 + 24u, c.V0);
                
                // With a zero result, the word at B+0 decides between handing off to func_80040204
                // and reporting code 5 to func_80046D74.
                c.V0 = a.ReadU32(c.A0 + 140u);
                
                c.V0 = a.ReadU32(c.V0);
                
                if (c.V0 == 0u) {
                    c.A0 = 5u;
                    
                    // This path returns straight after func_80040204 and skips the register
                    // restore below.
                    func_80040204(c, m);
                    return;
                }
                
                c.A0 = 5u;
                
                c.A1 = 1u;
                
                c.RA = 0x8004038Cu;
                func_80046D74(c, m);
                
                c.V0 = 1u;
            }
        }
        
        // Restores S0, S1 and RA from the 40-byte frame and pops it; the layout matches the one
        // func_800403CC restores.
        c.RA = a.ReadU32(c.SP + 32u);
        
        c.S1 = a.ReadU32(c.SP + 28u);
        
        c.S0 = a.ReadU32(c.SP + 24u);
        
        c.SP = c.SP + 40u;
        
        return;
    }
    
    /// <summary>
    /// Pops a 40-byte frame with S0 at SP+24, S1 at SP+28 and RA at SP+32, the same layout
    /// func_800402D0 restores, and does not touch V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800403CC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.RA = a.ReadU32(c.SP + 32u);
        
        c.S1 = a.ReadU32(c.SP + 28u);
        
        c.S0 = a.ReadU32(c.SP + 24u);
        
        c.SP = c.SP + 40u;
        
        return;
    }
    
    /// <summary>
    /// Always returns V0 = 0. If bit 0x8000 of the flags word R+104 is set and the halfword R+98 is
    /// negative, the flag updates are skipped and code 1 or 2 goes straight to func_80046D74.
    /// Otherwise bits 0x20000 and 0x40000 may set bits in C's first word. The code is then sent
    /// only when the byte at offset 92 of the object at R+116 equals 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800403E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 0x1F800000u;
        
        c.V1 = a.ReadU32(c.V1 + 164u);
        
        c.SP = c.SP - 24u;
        
        a.WriteU32(c.SP + 16u, c.RA);
        
        c.A0 = a.ReadU32(c.V1 + 104u);
        
        // Bit 0x8000 alone does not skip the flag block: R+98 must also be negative, and in that
        // case V0 holds bit 0x10000 for the code choice below.
        c.V0 = c.A0 & 0x8000u;
        
        bool checkFlags = true;
        
        if (c.V0 != 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            
            if ((int)c.V0 >= 0) {
                c.V0 = 65536u;
            } else {
                c.V0 = 65536u;
                
                c.V0 = c.A0 & c.V0;
                
                checkFlags = false;
            }
        }
        
        bool notify = true;
        
        if (checkFlags) {
            // Each test reloads R and R+104 from memory instead of keeping them in registers.
            c.A0 = 0x1F800000u;
            
            c.A0 = a.ReadU32(c.A0 + 164u);
            
            c.V0 = a.ReadU32(c.A0 + 104u);
            
            c.V1 = 131072u;
            
            c.V0 = c.V0 & c.V1;
            
            // Bit 0x20000 ORs 0x401 into the first word of C.
            if (c.V0 != 0u) {
                c.V1 = a.ReadU32(c.A0 + 128u);
                
                c.V0 = a.ReadU32(c.V1);
                
                c.V0 = c.V0 | 0x401u;
                
                a.WriteU32(c.V1, c.V0);
            }
            
            c.A2 = 0x1F800000u;
            
            c.A2 = a.ReadU32(c.A2 + 164u);
            
            c.V0 = a.ReadU32(c.A2 + 104u);
            
            c.V1 = 262144u;
            
            c.V0 = c.V0 & c.V1;
            
            // Bit 0x40000 calls func_8003B088 with R+36, the vector at offset 36 of the object B
            // points to, C+8 and 0, then ORs 0x200 into C's first word.
            if (c.V0 == 0u) {
                c.A0 = c.A2 + 36u;
            } else {
                c.A0 = c.A2 + 36u;
                
                c.A3 = 0u;
                
                c.V0 = a.ReadU32(c.A2 + 140u);
                
                c.A2 = a.ReadU32(c.A2 + 128u);
                
                c.A1 = a.ReadU32(c.V0);
                
                c.A2 = c.A2 + 8u;
                
                c.A1 = c.A1 + 36u;
                
                c.RA = 0x80040490u;
                func_8003B088(c, m);
                
                c.V0 = 0x1F800000u;
                
                c.V0 = a.ReadU32(c.V0 + 164u);
                
                c.V1 = a.ReadU32(c.V0 + 128u);
                
                c.V0 = a.ReadU32(c.V1);
                
                c.V0 = c.V0 | 0x200u;
                
                a.WriteU32(c.V1, c.V0);
            }
            
            c.A0 = 0x1F800000u;
            
            c.A0 = a.ReadU32(c.A0 + 164u);
            
            c.V0 = a.ReadU32(c.A0 + 116u);
            
            // The byte is sign-extended and compared to 16. Any other value returns 0 without
            // calling func_80046D74.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            
            c.V0 = 16u;
            
            if (c.V1 != c.V0) {
                c.V0 = 0u;
                
                notify = false;
            } else {
                c.V0 = 0u;
                
                c.V0 = a.ReadU32(c.A0 + 104u);
                
                c.V1 = 65536u;
                
                c.V0 = c.V0 & c.V1;
            }
        }
        
        // The code is 2 when bit 0x10000 is set in V0, else 1. For example, flags 0x18000 with
        // R+98 negative give code 2.
        if (notify) {
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                
                c.A0 = 2u;
            }
            
            c.A1 = 1u;
            
            c.RA = 0x800404F8u;
            func_80046D74(c, m);
            
            c.V0 = 0u;
        }
        
        c.RA = a.ReadU32(c.SP + 16u);
        
        c.SP = c.SP + 24u;
        
        return;
    }
    
    /// <summary>
    /// Expects A0 to hold the flags word and a 24-byte frame with RA at SP+16. It sends code 2 if
    /// bit 0x10000 is set, else 1, to func_80046D74 with A1 = 1, returns V0 = 0 and pops the frame;
    /// this is the same tail as in func_800403E0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040410(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 65536u;
        
        c.V0 = c.A0 & c.V0;
        
        if (c.V0 == 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            
            c.A0 = 2u;
        }
        
        c.A1 = 1u;
        
        c.RA = 0x800404F8u;
        func_80046D74(c, m);
        
        c.V0 = 0u;
        
        c.RA = a.ReadU32(c.SP + 16u);
        
        c.SP = c.SP + 24u;
        
        return;
    }
    
    /// <summary>
    /// Saves S0 and RA in a 40-byte frame and loads S0 from R+8 for later arguments. Returns V0 = 0
    /// on every path. When flags bit 0x80000 is set and R+98 is negative, it only reports code 2
    /// (bit 0x200000 set) or 1 to func_80046D74. Otherwise it may refresh B's vector and B+78, then
    /// stores a new call result in B+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004050C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        
        c.V1 = 0x1F800000u;
        
        c.V1 = a.ReadU32(c.V1 + 164u);
        
        c.V0 = 524288u;
        
        a.WriteU32(c.SP + 36u, c.RA);
        
        a.WriteU32(c.SP + 32u, c.S0);
        
        c.A0 = a.ReadU32(c.V1 + 104u);
        
        c.S0 = a.ReadU32(c.V1 + 8u);
        
        c.V0 = c.A0 & c.V0;
        
        bool proceed = true;
        
        if (c.V0 != 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            
            if ((int)c.V0 >= 0) {
                c.V0 = 2097152u;
            } else {
                c.V0 = 2097152u;
                
                c.V0 = c.A0 & c.V0;
                
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                } else {
                    c.A0 = 1u;
                    
                    c.A0 = 2u;
                }
                
                c.A1 = 1u;
                
                c.RA = 0x80040560u;
                func_80046D74(c, m);
                
                c.V0 = 0u;
                
                proceed = false;
            }
        }
        
        if (proceed) {
            c.A3 = 0x1F800000u;
            
            c.A3 = a.ReadU32(c.A3 + 164u);
            
            c.V0 = a.ReadU32(c.A3 + 104u);
            
            c.V1 = 1048576u;
            
            c.V0 = c.V0 & c.V1;
            
            // Bit 0x100000 runs func_80048DB8 with 0, B+40, R+16 and R+36. A zero result leaves
            // B's vector and B+78 unchanged.
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                
                c.A2 = c.A3 + 16u;
                
                c.A1 = a.ReadU32(c.A3 + 140u);
                
                c.A3 = c.A3 + 36u;
                
                c.A1 = c.A1 + 40u;
                
                c.RA = 0x8004059Cu;
                func_80048DB8(c, m);
                
                c.T0 = c.V0;
                
                if (c.T0 == 0u) {
                    c.A0 = c.T0 + 36u;
                } else {
                    // For a nonzero result T, the words at T+36, T+40 and T+44 are copied into
                    // B+8, B+12 and B+16, rereading B from R+140 each time.
                    c.A0 = c.T0 + 36u;
                    
                    c.A1 = 0x1F800000u;
                    
                    c.A1 = a.ReadU32(c.A1 + 164u);
                    
                    c.V0 = a.ReadU32(c.T0 + 36u);
                    
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    
                    // SP+24 is a local output area for func_8003B088, and its halfword at SP+26
                    // becomes B+78; func_800407F4 uses the same pattern with SP+16 and SP+18.
                    c.A2 = c.SP + 24u;
                    
                    a.WriteU32(c.V1 + 8u, c.V0);
                    
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    
                    c.V0 = a.ReadU32(c.T0 + 40u);
                    
                    c.A3 = 0u;
                    
                    a.WriteU32(c.V1 + 12u, c.V0);
                    
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    
                    c.V0 = a.ReadU32(c.T0 + 44u);
                    
                    c.A1 = c.A1 + 36u;
                    
                    a.WriteU32(c.V1 + 16u, c.V0);
                    
                    c.RA = 0x800405E4u;
                    func_8003B088(c, m);
                    
                    c.V0 = 0x1F800000u;
                    
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    
                    c.V1 = a.ReadU32(c.V0 + 140u);
                    
                    c.V0 = a.ReadU16(c.SP + 26u);
                    
                    a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                }
            }
            
            c.V0 = 0x1F800000u;
            
            c.V0 = a.ReadU32(c.V0 + 164u);
            
            c.A3 = a.ReadU32(c.V0 + 140u);
            
            c.V0 = a.ReadU32(c.A3 + 24u);
            
            // B+24 nonzero: func_8004A2E0 is called with the fixed address 0x800E0000+4144, the
            // word at S0+112, 0, B+28, and 1025 at SP+16.
            if (c.V0 != 0u) {
                c.A0 = 0x800E0000u;
                
                c.A0 = c.A0 + 4144u;
                
                c.A2 = 0u;
                
                c.V0 = 1025u;
                
                a.WriteU32(c.SP + 16u, c.V0);
                
                c.A1 = a.ReadU32(c.S0 + 112u);
                
                c.A3 = c.A3 + 28u;
                
                c.RA = 0x80040658u;
                func_8004A2E0(c, m);
            } else {
                // B+24 zero: func_8004A62C gets the byte at S0+91 (it overwrites the address
                // loaded first), the signed halfword B+78 and B+28.
                c.A0 = 0x800E0000u;
                
                c.A0 = a.ReadU8(c.S0 + 91u);
                
                c.A1 = (uint)(short)a.ReadU16(c.A3 + 78u);
                
                c.A2 = c.A3 + 28u;
                
                c.RA = 0x80040634u;
                func_8004A62C(c, m);
            }
            
            // Either result, zero included, replaces B+24, so the branch taken next time depends
            // on this call.
            c.V1 = 0x1F800000u;
            
            c.V1 = a.ReadU32(c.V1 + 164u);
            
            c.V1 = a.ReadU32(c.V1 + 140u);
            
            a.WriteU32(c.V1 + 24u, c.V0);
            
            c.V0 = 0u;
        }
        
        c.RA = a.ReadU32(c.SP + 36u);
        
        c.S0 = a.ReadU32(c.SP + 32u);
        
        c.SP = c.SP + 40u;
        
        return;
    }
    
    /// <summary>
    /// Returns V0 = 1 when B+0 ends up nonzero and a code from func_8004084C has been reported,
    /// else 0. A negative R+98 reports code 2 at once. Otherwise a func_8003B218 value below 128
    /// sets B+0 from offset 1328 of the GP+1384 block. Failing that, a mismatch between C+66 and
    /// B+78 copies B+78 into C+10 and sets bit 0x200 in C, while a match runs func_80048DB8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040684(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 0x1F800000u;
        
        c.V1 = a.ReadU32(c.V1 + 164u);
        
        c.SP = c.SP - 24u;
        
        a.WriteU32(c.SP + 16u, c.RA);
        
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
        
        // Path 0 refreshes B's vector and reports func_8004084C's code, path 1 reports code 1 or
        // 2, and path 2 copies B+78 into C+10.
        int path = 1;
        
        if ((int)c.V0 < 0) {
            c.A1 = c.V1 + 36u;
            
            c.A0 = 2u;
        } else {
            c.A1 = c.V1 + 36u;
            
            c.V0 = a.ReadU32(c.GP + 1384u);
            
            c.V1 = a.ReadU32(c.V1 + 128u);
            
            c.A2 = a.ReadU32(c.V0 + 1328u);
            
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 66u);
            
            c.A2 = c.A2 + 36u;
            
            c.RA = 0x800406BCu;
            func_8003B218(c, m);
            
            // The comparison is signed, so a negative result from func_8003B218 also counts as
            // below 128.
            c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
            
            if (c.V0 != 0u) {
                c.A0 = 0x1F800000u;
                
                c.A0 = a.ReadU32(c.A0 + 164u);
                
                c.V0 = a.ReadU32(c.GP + 1384u);
                
                c.V1 = a.ReadU32(c.A0 + 140u);
                
                c.V0 = a.ReadU32(c.V0 + 1328u);
                
                // B+0 is set to the pointer at offset 1328 of the block at GP+1384.
                a.WriteU32(c.V1, c.V0);
                
                path = 0;
            } else {
                c.A3 = 0x1F800000u;
                
                c.A3 = a.ReadU32(c.A3 + 164u);
                
                c.A2 = a.ReadU32(c.A3 + 128u);
                
                c.A1 = a.ReadU32(c.A3 + 140u);
                
                c.V1 = (uint)(short)a.ReadU16(c.A2 + 66u);
                
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 78u);
                
                c.A0 = a.ReadU16(c.A1 + 78u);
                
                // C+66 and B+78 are both sign-extended before the comparison. A0 keeps B+78
                // unsigned for the store on path 2, with A2 = C and A3 = R.
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    
                    path = 2;
                } else {
                    c.V0 = 0u;
                    
                    c.A0 = 0u;
                    
                    c.A1 = c.A1 + 40u;
                    
                    c.A2 = c.A3 + 16u;
                    
                    c.A3 = c.A3 + 36u;
                    
                    c.RA = 0x80040720u;
                    func_80048DB8(c, m);
                    
                    c.A0 = 0x1F800000u;
                    
                    c.A0 = a.ReadU32(c.A0 + 164u);
                    
                    c.V1 = a.ReadU32(c.A0 + 140u);
                    
                    // The func_80048DB8 result is written to B+0 even when it is zero. A zero
                    // result stays on path 1, where code 1 or 2 is chosen from flags bit
                    // 0x1000000.
                    if (c.V0 == 0u) {
                        a.WriteU32(c.V1, c.V0);
                    } else {
                        a.WriteU32(c.V1, c.V0);
                        
                        path = 0;
                    }
                }
            }
            
            // A0 holds R on both ways into path 0; the three vector words come from the object now
            // at B+0.
            if (path == 0) {
                c.V1 = a.ReadU32(c.A0 + 140u);
                
                c.V0 = a.ReadU32(c.V1);
                
                c.V0 = a.ReadU32(c.V0 + 36u);
                
                a.WriteU32(c.V1 + 8u, c.V0);
                
                c.V1 = a.ReadU32(c.A0 + 140u);
                
                c.V0 = a.ReadU32(c.V1);
                
                c.V0 = a.ReadU32(c.V0 + 40u);
                
                a.WriteU32(c.V1 + 12u, c.V0);
                
                c.V1 = a.ReadU32(c.A0 + 140u);
                
                c.V0 = a.ReadU32(c.V1);
                
                c.V0 = a.ReadU32(c.V0 + 44u);
                
                a.WriteU32(c.V1 + 16u, c.V0);
                
                c.RA = 0x8004078Cu;
                func_8004084C(c, m);
                
                c.A0 = c.V0;
                
                c.A1 = 1u;
                
                c.RA = 0x80040798u;
                func_80046D74(c, m);
                
                c.V0 = 1u;
            } else if (path == 1) {
                c.V0 = a.ReadU32(c.A0 + 104u);
                
                c.V1 = 16777216u;
                
                c.V0 = c.V0 & c.V1;
                
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                } else {
                    c.A0 = 1u;
                    
                    c.A0 = 2u;
                }
            }
        }
        
        // Path 1 arrives with A0 = 2 from a negative R+98 or with the flag-chosen code. Path 2
        // stores the halfword in C+10 and ORs 0x200 into C's first word, leaving V0 = 0.
        if (path == 1) {
            c.A1 = 1u;
            
            c.RA = 0x800407C0u;
            func_80046D74(c, m);
            
            c.V0 = 0u;
        } else if (path == 2) {
            a.WriteU16(c.A2 + 10u, (ushort)c.A0);
            
            c.A0 = a.ReadU32(c.A3 + 128u);
            
            c.V1 = a.ReadU32(c.A0);
            
            c.V1 = c.V1 | 0x200u;
            
            a.WriteU32(c.A0, c.V1);
        }
        
        c.RA = a.ReadU32(c.SP + 16u);
        
        c.SP = c.SP + 24u;
        
        return;
    }
    
    /// <summary>
    /// Calls func_8003B088 with R+36, the vector at offset 36 of the object at offset 1328 of the
    /// GP+1384 block, a local area at SP+16 and 0. It then stores the halfword at SP+18 into B+78,
    /// and V0 ends holding that halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800407F4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        
        c.A2 = c.SP + 16u;
        
        c.V0 = a.ReadU32(c.GP + 1384u);
        
        c.A0 = 0x1F800000u;
        
        c.A0 = a.ReadU32(c.A0 + 164u);
        
        c.A3 = 0u;
        
        a.WriteU32(c.SP + 24u, c.RA);
        
        c.A1 = a.ReadU32(c.V0 + 1328u);
        
        c.A0 = c.A0 + 36u;
        
        c.A1 = c.A1 + 36u;
        
        c.RA = 0x80040820u;
        func_8003B088(c, m);
        
        c.V0 = 0x1F800000u;
        
        c.V0 = a.ReadU32(c.V0 + 164u);
        
        c.V1 = a.ReadU32(c.V0 + 140u);
        
        c.V0 = a.ReadU16(c.SP + 18u);
        
        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
        
        c.RA = a.ReadU32(c.SP + 24u);
        
        c.SP = c.SP + 32u;
        
        return;
    }
    
    /// <summary>
    /// Returns a code in V0: 4, 5 or 12. It stores at SP+16..24 the difference between the vector
    /// at offset 36 of the object at B+0 and R+36..44, then sums the squares of its components.
    /// Both that sum and a func_8003B218 value v are compared against the word T at offset 108 of
    /// the block at R+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004084C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 0x1F800000u;
        
        c.A0 = a.ReadU32(c.A0 + 164u);
        
        c.SP = c.SP - 40u;
        
        a.WriteU32(c.SP + 32u, c.RA);
        
        c.V0 = a.ReadU32(c.A0 + 140u);
        
        c.V0 = a.ReadU32(c.V0);
        
        c.V0 = a.ReadU32(c.V0 + 36u);
        
        c.V1 = a.ReadU32(c.A0 + 36u);
        
        // The subtraction wraps in 32 bits, and the multiply below reads each difference as a
        // signed int, so a negative component squares to a positive value.
        c.V0 = c.V0 - c.V1;
        
        a.WriteU32(c.SP + 16u, c.V0);
        
        c.V0 = a.ReadU32(c.A0 + 140u);
        
        c.V0 = a.ReadU32(c.V0);
        
        c.V0 = a.ReadU32(c.V0 + 40u);
        
        c.V1 = a.ReadU32(c.A0 + 40u);
        
        c.V0 = c.V0 - c.V1;
        
        a.WriteU32(c.SP + 20u, c.V0);
        
        c.V0 = a.ReadU32(c.A0 + 140u);
        
        c.V0 = a.ReadU32(c.V0);
        
        c.V0 = a.ReadU32(c.V0 + 44u);
        
        c.V1 = a.ReadU32(c.A0 + 44u);
        
        c.A1 = c.A0 + 36u;
        
        c.V0 = c.V0 - c.V1;
        
        a.WriteU32(c.SP + 24u, c.V0);
        
        c.V0 = a.ReadU32(c.A0 + 140u);
        
        c.V1 = a.ReadU32(c.A0 + 128u);
        
        c.A2 = a.ReadU32(c.V0 + 0u);
        
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 66u);
        
        c.A2 = c.A2 + 36u;
        
        c.RA = 0x800408D4u;
        func_8003B218(c, m);
        
        c.V1 = a.ReadU32(c.SP + 16u);
        
        // Only the low 32 bits of each product, in LO, are used; HI is set but never read. The
        // three squares are summed with 32-bit wraparound, so differences 10, 20 and 30 give
        // 100+400+900 = 1400.
        long squareX = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareX;
        c.HI = (uint)(squareX >> 32);
        c.A1 = c.LO;
        
        c.V1 = a.ReadU32(c.SP + 20u);
        
        long squareY = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareY;
        c.HI = (uint)(squareY >> 32);
        c.A0 = c.LO;
        
        c.V1 = a.ReadU32(c.SP + 24u);
        
        long squareZ = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)squareZ;
        c.HI = (uint)(squareZ >> 32);
        c.V1 = c.V0;
        
        c.V0 = c.A1 + c.A0;
        
        c.T0 = c.LO;
        
        c.A0 = c.V0 + c.T0;
        
        // v is compared signed against 1025 and 512, while the sum and T are compared unsigned.
        c.V0 = (uint)((int)c.V1 < 1025 ? 1 : 0);
        
        // When v is 1025 or more, the code is 12 if the sum is below 2T, else 4. With T = 1000 and
        // a sum of 1400, v = 2000 gives 12.
        if (c.V0 == 0u) {
            c.V0 = 0x1F800000u;
            
            c.V0 = a.ReadU32(c.V0 + 164u);
            
            c.V0 = a.ReadU32(c.V0 + 8u);
            
            c.V1 = a.ReadU32(c.V0 + 108u);
            
            c.V1 = c.V1 << 1;
            
            c.V1 = (uint)(c.A0 < c.V1 ? 1 : 0);
            
            if (c.V1 == 0u) {
                c.V0 = 4u;
            } else {
                c.V0 = 4u;
                
                c.V0 = 12u;
            }
        } else {
            // When v is below 1025, a sum above T gives 4; otherwise the code is 5 if v is below
            // 512, else 12. With T = 1000 and a sum of 300, v = 300 gives 5 and v = 700 gives 12.
            c.V0 = 0x1F800000u;
            
            c.V0 = a.ReadU32(c.V0 + 164u);
            
            c.V0 = a.ReadU32(c.V0 + 8u);
            
            c.V0 = a.ReadU32(c.V0 + 108u);
            
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            
            if (c.V0 != 0u) {
                c.V0 = 4u;
            } else {
                c.V0 = 4u;
                
                c.V1 = (uint)((int)c.V1 < 512 ? 1 : 0);
                
                if (c.V1 != 0u) {
                    c.V0 = 5u;
                } else {
                    c.V0 = 5u;
                    
                    c.V0 = 12u;
                }
            }
        }
        
        c.RA = a.ReadU32(c.SP + 32u);
        
        c.SP = c.SP + 40u;
        
        return;
    }
    
    /// <summary>
    /// Sets up global state, then calls func_80040C98 and the optional handler of the selected
    /// table entry. G below is 0x800F0000-5844: G+0 receives the entry pointer, G+4 a fixed
    /// address, and G+76 either the func_800A403C result for the entry or 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040998(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        
        c.A0 = 0x800F0000u;
        
        a.WriteU32(c.SP + 16u, c.S0);
        
        c.S0 = c.A0 - 5844u;
        
        c.V1 = 0x800F0000u;
        
        c.V0 = 0x800E0000u;
        
        // The index i at 0x800F0000-4564 is multiplied by 100 with shifts and adds: 2i+i = 3i,
        // shifted left by 3 gives 24i, plus i gives 25i, and shifted left by 2 gives 100i. For i =
        // 2, the entry is at 0x800E0000-22924+200.
        c.V1 = a.ReadU32(c.V1 - 4564u);
        
        c.V0 = c.V0 - 32728u;
        
        a.WriteU32(c.SP + 20u, c.RA);
        
        a.WriteU32(c.S0 + 4u, c.V0);
        
        c.V0 = c.V1 << 1;
        
        c.V0 = c.V0 + c.V1;
        
        c.V0 = c.V0 << 3;
        
        c.V0 = c.V0 + c.V1;
        
        c.V0 = c.V0 << 2;
        
        c.V1 = 0x800E0000u;
        
        c.V1 = c.V1 - 22924u;
        
        c.V1 = c.V0 + c.V1;
        
        a.WriteU32(c.A0 - 5844u, c.V1);
        
        // If the halfword at entry+62 is zero, func_800A403C is skipped and G+76 gets 0. Otherwise
        // the halfword is passed with A1 = 0 and the result goes to G+76.
        c.V0 = a.ReadU16(c.V1 + 62u);
        
        if (c.V0 == 0u) {
            c.A0 = c.V0;
            
            a.WriteU32(c.S0 + 76u, 0u);
        } else {
            c.A0 = c.V0;
            
            c.A1 = 0u;
            
            c.RA = 0x800409FCu;
            func_800A403C(c, m);
            a.WriteU32(c.S0 + 76u, c.V0);
        }
        
        c.A0 = 1200u;
        
        c.A1 = 0u;
        
        // Two heads, at 0x800F0000-6012 and 0x800F0000-6164, get both their first and second words
        // pointing to themselves; the first head also has its byte at offset 50 cleared.
        c.V1 = 0x800F0000u;
        
        c.V0 = c.V1 - 6012u;
        
        a.WriteU32(c.V1 - 6012u, c.V0);
        
        c.V1 = 0x800F0000u;
        
        a.WriteU32(c.V0 + 4u, c.V0);
        
        a.WriteU8(c.V0 + 50u, (byte)0);
        
        c.V0 = c.V1 - 6164u;
        
        a.WriteU32(c.V1 - 6164u, c.V0);
        
        a.WriteU32(c.V0 + 4u, c.V0);
        
        // func_800A403C is called for 1200 and then for 200. The first result goes to GP+1396, and
        // the second to both GP+1368 and GP+1372.
        c.RA = 0x80040A38u;
        func_800A403C(c, m);
        c.A0 = 200u;
        
        a.WriteU32(c.GP + 1396u, c.V0);
        
        c.A1 = 0u;
        
        c.RA = 0x80040A48u;
        func_800A403C(c, m);
        c.V1 = a.ReadU32(c.GP + 1396u);
        
        c.A0 = 50u;
        
        a.WriteU32(c.GP + 1368u, c.V0);
        
        a.WriteU32(c.GP + 1372u, c.V0);
        
        // Writes 50 pointers into consecutive words of the 200-call result, starting at the
        // 1200-call result and spaced 24 bytes apart, advancing GP+1372 by 4 each time. Since 50 ×
        // 24 = 1200 and 50 × 4 = 200, GP+1372 ends 200 bytes past GP+1368. Interrupts.Poll runs on
        // every iteration.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.GP + 1372u);
            
            c.A0 = c.A0 - 1u;
            
            a.WriteU32(c.V0 + 0u, c.V1);
            
            c.V0 = c.V0 + 4u;
            
            a.WriteU32(c.GP + 1372u, c.V0);
            
            if (c.A0 == 0u) {
                break;
            }
            
            c.V1 = c.V1 + 24u;
        }
        
        c.V1 = c.V1 + 24u;
        
        // After the pool is filled, GP+1356 becomes all ones and GP+1360 becomes 1. Several
        // GP-relative words and the R pointer at 0x1F800000+164 are zeroed, so R holds 0 after
        // this call.
        c.V0 = 0xFFFFFFFFu;
        
        a.WriteU32(c.GP + 1356u, c.V0);
        
        c.V0 = 0x800F0000u;
        
        c.A1 = a.ReadU32(c.GP + 1384u);
        
        c.V1 = a.ReadU32(c.V0 - 4564u);
        
        c.A0 = a.ReadU32(c.A1 + 1332u);
        
        c.V0 = 1u;
        
        a.WriteU32(c.GP + 1340u, 0u);
        
        a.WriteU32(c.GP + 1344u, 0u);
        
        a.WriteU32(c.GP + 1380u, 0u);
        
        a.WriteU32(c.GP + 1348u, 0u);
        
        a.WriteU32(c.GP + 1376u, 0u);
        
        c.At = 0x1F800000u;
        
        a.WriteU32(c.At + 164u, 0u);
        
        a.WriteU32(c.GP + 1364u, 0u);
        
        a.WriteU32(c.GP + 1360u, c.V0);
        
        a.WriteU32(c.GP + 1400u, 0u);
        
        bool copied = false;
        
        // When the word at offset 1332 of the GP+1384 block equals the index i and bit 0x2 of its
        // word at 1336 is set, func_800234C4 gets the area at 0x800F0000-5836, the area at offset
        // 1356 of that block, and 64. In every other case func_8002348C gets that area, 0 and 64.
        if (c.A0 != c.V1) {
            c.A0 = 0x800F0000u;
        } else {
            c.A0 = 0x800F0000u;
            
            c.V0 = a.ReadU32(c.A1 + 1336u);
            
            c.V0 = c.V0 & 0x2u;
            
            if (c.V0 == 0u) {
                c.A0 = c.A0 - 5836u;
                
                // The base is reloaded here, so the shared call below subtracts 5836 from
                // 0x800F0000 only once.
                c.A0 = 0x800F0000u;
            } else {
                c.A0 = c.A0 - 5836u;
                
                c.A1 = c.A1 + 1356u;
                
                c.A2 = 64u;
                
                c.RA = 0x80040AE0u;
                func_800234C4(c, m);
                
                copied = true;
            }
        }
        
        if (!copied) {
            c.A0 = c.A0 - 5836u;
            
            c.A1 = 0u;
            
            c.A2 = 64u;
            
            c.RA = 0x80040AFCu;
            func_8002348C(c, m);
        }
        
        c.S0 = 0x800F0000u;
        
        c.RA = 0x80040B04u;
        func_80040C98(c, m);
        c.V0 = c.S0 - 5844u;
        
        // If G+76 is nonzero, func_8002348C gets that block, 0, and the entry+62 halfword, reread
        // through G+0.
        c.A0 = a.ReadU32(c.V0 + 76u);
        
        if (c.A0 != 0u) {
            c.V0 = a.ReadU32(c.S0 - 5844u);
            
            c.A2 = a.ReadU16(c.V0 + 62u);
            
            c.A1 = 0u;
            
            c.RA = 0x80040B2Cu;
            func_8002348C(c, m);
        }
        
        // The word at entry+64 is a call target: if it is nonzero it goes through Dispatcher.Call
        // with RA set as the return point, and zero skips the call.
        c.V0 = a.ReadU32(c.S0 - 5844u);
        
        c.V0 = a.ReadU32(c.V0 + 64u);
        
        if (c.V0 != 0u) {
            c.RA = 0x80040B4Cu;
            Dispatcher.Call(c, m, c.V0);
        }
        
        c.RA = a.ReadU32(c.SP + 20u);
        
        c.S0 = a.ReadU32(c.SP + 16u);
        
        c.SP = c.SP + 24u;
        
        return;
    }
}
