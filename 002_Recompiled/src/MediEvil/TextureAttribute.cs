/*
 * One-byte bit flags, one bit per attribute, combinable with OR.
 */
using System;

namespace MediEvil;

[Flags]
public enum TextureAttribute : byte
{
    NotGround = 0x01,
    Water     = 0x02,
    Mud       = 0x04,
    DeadlyMud = 0x08,
    Corn      = 0x10,
    Special1  = 0x20,
    Special2  = 0x40,
}
