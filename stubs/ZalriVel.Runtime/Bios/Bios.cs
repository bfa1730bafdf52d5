// Placeholder surface: the BIOS stand-in fills this in.
namespace ZalriVel.Runtime.Bios;
public static partial class Bios
{
    public static void Init(Memory.IMemory m) { }
}
