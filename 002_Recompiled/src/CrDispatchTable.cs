/*
 * Describes the overlay named "cr" to the runtime: its load address, byte size and starting
 * LbaStart, plus a map from guest code addresses to the C# methods that run the code at each one.
 */
namespace Recompiled;

using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public sealed class CrDispatchTable : IOverlay
{
	public string Name => "cr";
	public int LbaStart => 219738;
	public uint Base => 0x80010000u;
	/// <summary>
	/// With Base 0x80010000 and Size 7348 (0x1CB4), the overlay spans up to 0x80011CB4; every key
	/// below lies inside that range.
	/// </summary>
	public uint Size => 7348u;
	
	/// <summary>
	/// Built once per instance and exposed read-only; each address maps to exactly one method.
	/// </summary>
	public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
		new Dictionary<uint, Action<CpuContext, IMemory>>
		{
			[0x80010018u] = MediEvil_cr.func_80010018,
			[0x8001017Cu] = MediEvil_cr.func_8001017C,
			[0x80010180u] = MediEvil_cr.func_80010180_cr,
			[0x800101B8u] = MediEvil_cr.func_800101B8_cr,
			[0x800101D8u] = MediEvil_cr.func_800101D8_cr,
			[0x80010278u] = MediEvil_cr.func_80010278,
			[0x80010470u] = MediEvil_cr.func_80010470,
			[0x80010588u] = MediEvil_cr.func_80010588,
			[0x80010638u] = MediEvil_cr.func_80010638,
			[0x8001072Cu] = MediEvil_cr.func_8001072C_cr,
			[0x8001078Cu] = MediEvil_cr.func_8001078C_cr,
			[0x800107A0u] = MediEvil_cr.func_800107A0,
			[0x80010838u] = MediEvil_cr.func_80010838_cr,
			[0x80010E74u] = MediEvil_cr.func_80010E74,
			[0x80010EBCu] = MediEvil_cr.func_80010EBC
		};

}
