// Part of the SDK and BIOS stand-ins: moving bytes and C strings between memory and the host.
using System.Text;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

internal static class Ram
{
    public static string ReadString(IMemory m, uint address, int max = 256)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < max; i++)
        {
            byte b = m.ReadU8(address + (uint)i);
            if (b == 0) break;
            sb.Append((char)b);
        }
        return sb.ToString();
    }

    public static void WriteString(IMemory m, uint address, string s, int size)
    {
        for (int i = 0; i < size; i++) m.WriteU8(address + (uint)i, i < s.Length ? (byte)s[i] : (byte)0);
    }

    public static byte[] Read(IMemory m, uint address, int length)
    {
        var data = new byte[length];
        for (int i = 0; i < length; i++) data[i] = m.ReadU8(address + (uint)i);
        return data;
    }

    public static void Write(IMemory m, uint address, ReadOnlySpan<byte> data)
    {
        for (int i = 0; i < data.Length; i++) m.WriteU8(address + (uint)i, data[i]);
    }

    /// <summary>The n-th (0-based) C argument: A0..A3, then the caller's stack from SP+0x10.</summary>
    public static uint Arg(CpuContext c, IMemory m, int n) => n switch
    {
        0 => c.A0,
        1 => c.A1,
        2 => c.A2,
        3 => c.A3,
        _ => m.ReadU32(c.SP + 0x10 + (uint)(n - 4) * 4),
    };

    /// <summary>Calls the game's function at <paramref name="address"/> with the registers saved and restored around it.</summary>
    public static void Callback(CpuContext c, IMemory m, uint address, uint a0 = 0, uint a1 = 0)
    {
        var saved = new CpuContext();
        saved.CopyFrom(c);
        c.A0 = a0;
        c.A1 = a1;
        c.RA = 0;
        Dispatch.Dispatcher.Call(c, m, address);
        c.CopyFrom(saved);
    }
}
