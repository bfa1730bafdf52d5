using Recompiled;
using Xunit;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Tests;

[Collection("Runtime")]
public class GameTests
{
    // The upload at 0x801B3AF0 clamps the rectangle's width and height to the limits held at
    // 0x801D0000-9508 and -9506 (a signed compare whose 1/0 result was assigned as an int), writes
    // them back, and returns -1 when the clamped area is empty.
    [Fact]
    public void UploadClampsTheRectangleThroughTheMainTable()
    {
        Dispatcher.Reset();
        Dispatcher.Register("main", new MainDispatchTable());
        Dispatcher.Load("main");

        var m = new PSMemory();
        m.WriteU16(0x801D_0000u - 9508u, 1024);
        m.WriteU16(0x801D_0000u - 9506u, 512);
        const uint rect = 0x8010_0000u;
        m.WriteU16(rect + 4, 1100);
        m.WriteU16(rect + 6, 0);
        var c = new CpuContext { SP = 0x801F_FF00u, A0 = rect, A1 = 0x8011_0000u };

        Dispatcher.Call(c, m, 0x801B_3AF0u);

        Assert.Equal(1024, m.ReadU16(rect + 4));
        Assert.Equal(0, m.ReadU16(rect + 6));
        Assert.Equal(0xFFFF_FFFFu, c.V0);
        Assert.Equal(0x801F_FF00u, c.SP);
    }
}
