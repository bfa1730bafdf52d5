/*
 * Maps uint keys to handler delegates for the range that starts at Base and spans Size, so that
 * code holding a key can find the matching static method and run it with a CpuContext and an
 * IMemory. PsDispatchTable reports its name, start value, base and size through IOverlay as fixed
 * constants. It builds one read-only lookup table when each instance is constructed. Nothing is
 * changed after that, so repeated reads on one instance return the same values and the same
 * dictionary object, and no call order is required.
 */
namespace Recompiled;

using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

/// <summary>
/// Sealed, and the only stored state is the Functions dictionary. The other members are
/// expression-bodied and return literals on every read. Two instances report equal constants but
/// each owns a separate dictionary built from the same entries.
/// </summary>
public sealed class PsDispatchTable : IOverlay {
	/// <summary>
	/// Returns the same lowercase literal on every read.
	/// </summary>
	public string Name     => "ps";
	/// <summary>
	/// The underscore is only a C# digit separator, so the value is 219987.
	/// </summary>
	public int    LbaStart => 219_987;
	/// <summary>
	/// Evaluates to 0x80010000. The lowest key in Functions, 0x80010198, lies 0x198 (408) above
	/// this value.
	/// </summary>
	public uint   Base     => 0x8001_0000;
	/// <summary>
	/// 53,028 is 0xCF24, so Base plus Size is 0x8001CF24. The highest key, 0x8001B888, is below
	/// that, so every key in Functions lies within Base up to, but not including, Base plus Size.
	/// Any change to Base or Size must keep that range covering all entries.
	/// </summary>
	public uint   Size     => 53_028;

	/// <summary>
	/// Built once per instance by the property initializer. It is exposed only as
	/// IReadOnlyDictionary, so callers cannot add or remove entries through this property. The
	/// entries use the indexer form of the initializer, so a repeated key would quietly replace the
	/// earlier delegate instead of throwing ArgumentException as the Add form does. Every key is a
	/// multiple of 4. The keys appear in ascending order, but Dictionary lookups do not rely on
	/// that order. Each value is a static method group converted to Action&lt;CpuContext,
	/// IMemory&gt;, so each method must take exactly those two parameters and return void. A key
	/// that is absent, such as Base itself, makes TryGetValue return false and the indexer throw
	/// KeyNotFoundException. The hex literal's letter case has no effect on the key, and a method's
	/// name does not have to match its key, so the key alone decides which method runs.
	/// </summary>
	public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>> {
		[0x80010198] = MediEvil_ps.func_80010198,
		[0x800101d8] = MediEvil_ps.func_800101D8_ps,
		[0x800102d8] = MediEvil_ps.func_800102D8_ps,
		[0x80010338] = MediEvil_ps.func_80010338,
		[0x80010380] = MediEvil_ps.func_80010380,
		[0x800103f4] = MediEvil_ps.func_800103F4_ps,
		[0x80010560] = MediEvil_ps.func_80010560_ps,
		[0x80010568] = MediEvil_ps.func_80010568,
		[0x80010580] = MediEvil_ps.func_80010580,
		[0x800105b8] = MediEvil_ps.func_800105B8_ps,
		[0x80010640] = MediEvil_ps.func_80010640_ps,
		[0x800107fc] = MediEvil_ps.func_800107FC_ps,
		[0x8001085c] = MediEvil_ps.func_8001085C,
		[0x80010884] = MediEvil_ps.func_80010884,
		[0x80010894] = MediEvil_ps.func_80010894_ps,
		[0x80010934] = MediEvil_ps.func_80010934,
		[0x80010944] = MediEvil_ps.func_80010944,
		[0x80010a5c] = MediEvil_ps.func_80010A5C,
		[0x80010abc] = MediEvil_ps.func_80010ABC,
		[0x80010ce8] = MediEvil_ps.func_80010CE8,
		[0x80010dd8] = MediEvil_ps.func_80010DD8_ps,
		[0x80010eac] = MediEvil_ps.func_80010EAC,
		[0x800110e0] = MediEvil_ps.func_800110E0,
		[0x80011260] = MediEvil_ps.func_80011260_ps,
		[0x80011298] = MediEvil_ps.func_80011298_ps,
		[0x80011304] = MediEvil_ps.func_80011304,
		[0x80011338] = MediEvil_ps.func_80011338,
		[0x80011464] = MediEvil_ps.func_80011464,
		[0x8001158c] = MediEvil_ps.func_8001158C,
		[0x80011590] = MediEvil_ps.func_80011590_ps,
		[0x80011750] = MediEvil_ps.func_80011750_ps,
		[0x800117e4] = MediEvil_ps.func_800117E4,
		[0x800117f4] = MediEvil_ps.func_800117F4_ps,
		[0x80011a3c] = MediEvil_ps.func_80011A3C_ps,
		[0x80011cac] = MediEvil_ps.func_80011CAC_ps,
		[0x80011db8] = MediEvil_ps.func_80011DB8_ps,
		[0x80011f44] = MediEvil_ps.func_80011F44,
		[0x8001203c] = MediEvil_ps.func_8001203C_ps,
		[0x8001207c] = MediEvil_ps.func_8001207C_ps,
		[0x8001209c] = MediEvil_ps.func_8001209C,
		[0x800120bc] = MediEvil_ps.func_800120BC,
		[0x80012130] = MediEvil_ps.func_80012130,
		[0x80012184] = MediEvil_ps.func_80012184,
		[0x800121c8] = MediEvil_ps.func_800121C8,
		[0x80012290] = MediEvil_ps.func_80012290,
		[0x80012348] = MediEvil_ps.func_80012348,
		[0x80012400] = MediEvil_ps.func_80012400,
		[0x80012600] = MediEvil_ps.func_80012600_ps,
		[0x800127ec] = MediEvil_ps.func_800127EC,
		[0x800128d0] = MediEvil_ps.func_800128D0_ps,
		[0x8001290c] = MediEvil_ps.func_8001290C_ps,
		[0x8001292c] = MediEvil_ps.func_8001292C_ps,
		[0x80012a4c] = MediEvil_ps.func_80012A4C,
		[0x80012bf4] = MediEvil_ps.func_80012BF4,
		[0x80012c2c] = MediEvil_ps.func_80012C2C,
		[0x80012c80] = MediEvil_ps.func_80012C80,
		[0x80012d58] = MediEvil_ps.func_80012D58,
		[0x80012e90] = MediEvil_ps.func_80012E90_ps,
		[0x80013064] = MediEvil_ps.func_80013064_ps,
		[0x800131f8] = MediEvil_ps.func_800131F8_ps,
		[0x8001326c] = MediEvil_ps.func_8001326C,
		[0x800132a4] = MediEvil_ps.func_800132A4_ps,
		[0x80013384] = MediEvil_ps.func_80013384_ps,
		[0x800136d8] = MediEvil_ps.func_800136D8,
		[0x800139d4] = MediEvil_ps.func_800139D4,
		[0x80013ce8] = MediEvil_ps.func_80013CE8,
		[0x80013d04] = MediEvil_ps.func_80013D04_ps,
		[0x80013d34] = MediEvil_ps.func_80013D34,
		[0x80013d70] = MediEvil_ps.func_80013D70,
		[0x80013ee4] = MediEvil_ps.func_80013EE4,
		[0x80013f5c] = MediEvil_ps.func_80013F5C,
		[0x80014014] = MediEvil_ps.func_80014014_ps,
		[0x80014024] = MediEvil_ps.func_80014024_ps,
		[0x800140ec] = MediEvil_ps.func_800140EC_ps,
		[0x80014104] = MediEvil_ps.func_80014104,
		[0x80014120] = MediEvil_ps.func_80014120,
		[0x80014134] = MediEvil_ps.func_80014134,
		[0x80014150] = MediEvil_ps.func_80014150,
		[0x8001416c] = MediEvil_ps.func_8001416C,
		[0x80014268] = MediEvil_ps.func_80014268,
		[0x800142a0] = MediEvil_ps.func_800142A0,
		[0x80014320] = MediEvil_ps.func_80014320,
		[0x80014368] = MediEvil_ps.func_80014368_ps,
		[0x800143ac] = MediEvil_ps.func_800143AC,
		[0x800143ec] = MediEvil_ps.func_800143EC_ps,
		[0x80014468] = MediEvil_ps.func_80014468_ps,
		[0x800145b0] = MediEvil_ps.func_800145B0_ps,
		[0x80014644] = MediEvil_ps.func_80014644_ps,
		[0x80014684] = MediEvil_ps.func_80014684,
		[0x80014844] = MediEvil_ps.func_80014844_ps,
		[0x80014920] = MediEvil_ps.func_80014920,
		[0x80014a18] = MediEvil_ps.func_80014A18,
		[0x80014a8c] = MediEvil_ps.func_80014A8C,
		[0x80014b00] = MediEvil_ps.func_80014B00,
		[0x80014cf8] = MediEvil_ps.func_80014CF8,
		[0x80014e44] = MediEvil_ps.func_80014E44_ps,
		[0x80015174] = MediEvil_ps.func_80015174,
		[0x80015330] = MediEvil_ps.func_80015330_ps,
		[0x80015500] = MediEvil_ps.func_80015500_ps,
		[0x800156e4] = MediEvil_ps.func_800156E4,
		[0x800158e4] = MediEvil_ps.func_800158E4,
		[0x80015b28] = MediEvil_ps.func_80015B28,
		[0x80015c88] = MediEvil_ps.func_80015C88_ps,
		[0x80015cd8] = MediEvil_ps.func_80015CD8_ps,
		[0x80015ce0] = MediEvil_ps.func_80015CE0_ps,
		[0x80015ce8] = MediEvil_ps.func_80015CE8,
		[0x80015cf0] = MediEvil_ps.func_80015CF0,
		[0x80015cf8] = MediEvil_ps.func_80015CF8,
		[0x80015dd0] = MediEvil_ps.func_80015DD0,
		[0x80015dfc] = MediEvil_ps.func_80015DFC,
		[0x80015e28] = MediEvil_ps.func_80015E28,
		[0x80015f74] = MediEvil_ps.func_80015F74_ps,
		[0x800160f4] = MediEvil_ps.func_800160F4,
		[0x80016108] = MediEvil_ps.func_80016108_ps,
		[0x8001612c] = MediEvil_ps.func_8001612C_ps,
		[0x80016180] = MediEvil_ps.func_80016180_ps,
		[0x80016214] = MediEvil_ps.func_80016214,
		[0x80016300] = MediEvil_ps.func_80016300_ps,
		[0x80016374] = MediEvil_ps.func_80016374,
		[0x80016560] = MediEvil_ps.func_80016560,
		[0x80016730] = MediEvil_ps.func_80016730,
		[0x800168e4] = MediEvil_ps.func_800168E4_ps,
		[0x80016958] = MediEvil_ps.func_80016958,
		[0x80016aa0] = MediEvil_ps.func_80016AA0,
		[0x80016b14] = MediEvil_ps.func_80016B14,
		[0x80016dec] = MediEvil_ps.func_80016DEC,
		[0x8001703c] = MediEvil_ps.func_8001703C,
		[0x8001727c] = MediEvil_ps.func_8001727C,
		[0x800172cc] = MediEvil_ps.func_800172CC,
		[0x8001740c] = MediEvil_ps.func_8001740C,
		[0x80017468] = MediEvil_ps.func_80017468,
		[0x80017690] = MediEvil_ps.func_80017690_ps,
		[0x800176fc] = MediEvil_ps.func_800176FC,
		[0x80017838] = MediEvil_ps.func_80017838,
		[0x80017888] = MediEvil_ps.func_80017888,
		[0x8001793c] = MediEvil_ps.func_8001793C,
		[0x80017c48] = MediEvil_ps.func_80017C48_ps,
		[0x80017c70] = MediEvil_ps.func_80017C70,
		[0x80017d2c] = MediEvil_ps.func_80017D2C,
		[0x80017f30] = MediEvil_ps.func_80017F30,
		[0x800182c8] = MediEvil_ps.func_800182C8,
		[0x800185ec] = MediEvil_ps.func_800185EC_ps,
		[0x80018948] = MediEvil_ps.func_80018948,
		[0x80018994] = MediEvil_ps.func_80018994,
		[0x800189fc] = MediEvil_ps.func_800189FC,
		[0x80018a8c] = MediEvil_ps.func_80018A8C,
		[0x80018ab0] = MediEvil_ps.func_80018AB0,
		[0x80018ab8] = MediEvil_ps.func_80018AB8,
		[0x80018b50] = MediEvil_ps.func_80018B50,
		[0x80018b80] = MediEvil_ps.func_80018B80_ps,
		[0x80018b98] = MediEvil_ps.func_80018B98,
		[0x80018cb8] = MediEvil_ps.func_80018CB8,
		[0x80018d30] = MediEvil_ps.func_80018D30,
		[0x80018db4] = MediEvil_ps.func_80018DB4,
		[0x80018df0] = MediEvil_ps.func_80018DF0,
		[0x80018e4c] = MediEvil_ps.func_80018E4C,
		[0x80018e88] = MediEvil_ps.func_80018E88,
		[0x80018f04] = MediEvil_ps.func_80018F04,
		[0x80018f74] = MediEvil_ps.func_80018F74,
		[0x800190b4] = MediEvil_ps.func_800190B4_ps,
		[0x800190d0] = MediEvil_ps.func_800190D0,
		[0x80019198] = MediEvil_ps.func_80019198,
		[0x80019360] = MediEvil_ps.func_80019360,
		[0x8001944c] = MediEvil_ps.func_8001944C,
		[0x80019564] = MediEvil_ps.func_80019564,
		[0x80019d28] = MediEvil_ps.func_80019D28,
		[0x80019f28] = MediEvil_ps.func_80019F28,
		[0x8001a04c] = MediEvil_ps.func_8001A04C,
		[0x8001a0dc] = MediEvil_ps.func_8001A0DC,
		[0x8001a16c] = MediEvil_ps.func_8001A16C,
		[0x8001a1f4] = MediEvil_ps.func_8001A1F4,
		[0x8001a418] = MediEvil_ps.func_8001A418,
		[0x8001a738] = MediEvil_ps.func_8001A738,
		[0x8001a768] = MediEvil_ps.func_8001A768,
		[0x8001a82c] = MediEvil_ps.func_8001A82C,
		[0x8001a840] = MediEvil_ps.func_8001A840,
		[0x8001a904] = MediEvil_ps.func_8001A904_ps,
		[0x8001a918] = MediEvil_ps.func_8001A918,
		[0x8001b818] = MediEvil_ps.func_8001B818,
		[0x8001b888] = MediEvil_ps.func_8001B888,
	};
}
