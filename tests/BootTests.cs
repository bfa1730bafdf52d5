using System.Buffers.Binary;
using Recompiled;
using Xunit;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Tests;

[Collection("Runtime")]
public class BootTests
{
    [Fact]
    public void EntryRunLoadsTheExecutableAndRunsItsEntryPointOnIt()
    {
        string dir = TestSettings.UseTempFolder();
        // The executable's 2048-byte header comes first; the image that follows lands at 0x801B0000.
        var exe = new byte[2048 + 133120];
        for (int i = 0; i < 64; i++) exe[2048 + i] = (byte)(i + 1);
        // The entry point takes the stack top from 0x801D0000 - 0x1220 and a reserve from - 0x1224.
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(2048 + 0x1EDE0), 0x0020_0000);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(2048 + 0x1EDDC), 0x4000);
        // A word inside the area the entry point clears (0x801D04F0 on).
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(2048 + 0x204F0), 0xDEADBEEF);
        Settings.System.DiscPath = DiscImage.Write(dir, new Dictionary<string, byte[]> { ["SCUS_942.27"] = exe });

        var m = new PSMemory();
        // Past the entry point, main's code calls through a pointer that this image leaves at zero.
        var end = Assert.Throws<InvalidOperationException>(() => Entry.Run(m));
        Assert.Contains("0x00000000", end.Message);

        Assert.Equal(exe.AsSpan(2048, 64).ToArray(), Enumerable.Range(0, 64).Select(i => m.ReadU8(0x801B_0000 + (uint)i)).ToArray());
        Assert.Contains("main", Dispatcher.LoadHistory);
        // The heap size the entry point stores at 0x801D0000 - 0x1240: the stack top 0x00200000 - 8,
        // less the reserve and the end of the cleared area.
        Assert.Equal(0x001F_FFF8u - 0x4000u - 0x001D_4FD8u, m.ReadU32(0x801C_EDC0));
        Assert.Equal(0u, m.ReadU32(0x801D_04F0));
    }
}
