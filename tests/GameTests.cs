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

    // The clearing loops of the primitive set-up zero fields in each of the T8 records at A0,
    // counting down from T8-1, and leave the record after the batch alone. Each entry below is a
    // copy of that loop: (record size, fields cleared, set-up).
    [Fact]
    public void ClearingLoopsStopAtTheRecordCount()
    {
        const uint records = 0x8010_0000u, gp = 0x8012_0000u;
        var cases = new (string Name, Action<CpuContext, IMemory> Run, uint Stride, uint[] Fields, Action<CpuContext, PSMemory> SetUp)[]
        {
            ("800B405C", MediEvil_game.func_800B405C, 28, [12, 16, 20, 22], (c, m) => m.WriteU32(c.S2 + 12, 1)),
            ("800B40A0", MediEvil_game.func_800B40A0, 36, [16, 20, 24, 26], (c, m) => m.WriteU32(c.S2 + 12, 1)),
            ("800B4078", MediEvil_game.func_800B4078, 16, [4, 12],
                (c, m) => { c.T5 = 3; c.T6 = records + 14; c.T1 = records + 4; c.T0 = records + 8; c.A3 = records + 12; }),
            ("800B4080", MediEvil_game.func_800B4080, 20, [12, 14, 16],
                (c, m) => { c.T5 = 1; c.T6 = records + 18; c.T1 = records + 12; c.T0 = records + 14; c.A3 = records + 16; }),
            ("800B4088", MediEvil_game.func_800B4088, 28, [12, 16, 20], (c, m) => { }),
            ("800B40C4", MediEvil_game.func_800B40C4, 28, [12, 16, 20],
                (c, m) => { c.T5 = 3; c.A2 = 28; c.T6 = records + 22; c.T1 = records + 12; c.T0 = records + 16; c.A3 = records + 20; }),
            // The primitive walk reaching the three-vertex set-up through its type table.
            ("800B370C", MediEvil_game.func_800B370C, 28, [12, 16, 20],
                (c, m) => { m.WriteU32(0x800C_77D0u, 0x800B_4088u); c.T1 = 0x8011_8000u; }),
        };
        var wrong = new List<string>();
        foreach (var (name, run, stride, fields, setUp) in cases)
        {
            const uint count = 2;
            var m = new PSMemory();
            for (uint i = 0; i < (count + 1) * stride; i++) m.WriteU8(records + i, 0xAA);
            m.WriteU32(gp + 1984, 0x8013_0000u);
            var c = new CpuContext { SP = 0x801F_FF00u, GP = gp, A0 = records, T8 = count, T9 = count, S2 = 0x8011_0000u };
            setUp(c, m);

            run(c, m);

            foreach (uint field in fields)
                if (m.ReadU16(records + (count - 1) * stride + field) != 0 || m.ReadU16(records + count * stride + field) != 0xAAAA)
                    wrong.Add($"{name} +{field}");
        }
        Assert.True(wrong.Count == 0, "not cleared once per record: " + string.Join(", ", wrong));
    }

    // Handlers that keep the caller's registers in their frame give them back: the grid fill at
    // 0x80012E90 of the sv overlay (S0-S7, FP, RA), and the request handler at 0x8006D164 on a
    // request whose jump-table entry goes straight to its shared completion (RA, S0).
    [Fact]
    public void HandlersGiveTheCallerItsRegistersBack()
    {
        var m = new PSMemory();
        var c = new CpuContext { SP = 0x801F_FF00u, A0 = 0x8010_0000u, V0 = 0x8010_1000u, S2 = 0x8010_2000u };

        MediEvil_sv.func_80012E90_sv(c, m);

        Assert.Equal(0x8010_2000u, c.S2);

        const uint request = 0x8010_0000u;
        m = new PSMemory();
        m.WriteU32(0x800C_0000u + 25776u + 11 * 4, 0x8006_D93Cu);
        m.WriteU32(request, 11);
        c = new CpuContext { SP = 0x801F_FF00u, GP = 0x800E_D5D4u, A0 = request, S0 = 0x1234_5678u, RA = 0x8001_0000u };

        MediEvil_game.func_8006D164(c, m);

        Assert.Equal(0x801F_FF00u, c.SP);
        Assert.Equal(0x1234_5678u, c.S0);
        Assert.Equal(0x8001_0000u, c.RA);
    }

    // The port code main.func_801BF944 gives a block maps back to that block through
    // main.func_801BF97C, which reads the port from bits 0xF0.
    [Fact]
    public void PortCodesMapBackToTheirBlock()
    {
        var m = new PSMemory();
        foreach (uint block in new[] { 0x801D_4DF0u, 0x801D_4EE0u })
        {
            var c = new CpuContext { SP = 0x801F_FF00u, A0 = block };
            MediEvil_main.func_801BF944(c, m);
            c.A0 = c.V0;
            MediEvil_main.func_801BF97C(c, m);
            Assert.Equal(block, c.V0);
        }
    }
}
