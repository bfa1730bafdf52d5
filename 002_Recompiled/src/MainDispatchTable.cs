/*
 * Maps 32-bit addresses to C# handlers, so a caller that holds only an address can find the
 * matching code and run it. The one class exposes itself through the runtime's overlay interface.
 * Four constant properties describe the table: a name, an int start value, a base and a size. A
 * read-only dictionary holds the address-to-handler pairs. Every handler has the same shape: it
 * takes a CPU context and a memory object and returns nothing, so any outcome must be read back
 * from what it was given or from other shared state.
 */
namespace Recompiled;

using CpuContext = ZalriVel.Runtime.Context.CpuContext;
using IMemory = ZalriVel.Runtime.Memory.IMemory;

/// <summary>
/// Sealed, so the members below are the type's whole behaviour and no subclass can override them.
/// It keeps no mutable state of its own. Each property is either an expression that returns a
/// constant or a get-only value set during construction, and nothing in the class changes the
/// dictionary afterwards. The library supports concurrent reads of a Dictionary that is not being
/// modified, so one instance can serve lookups from several threads as long as nothing writes to
/// the dictionary.
/// </summary>
public sealed class MainDispatchTable : ZalriVel.Runtime.Dispatch.IOverlay
{
    /// <summary>
    /// Returns the same literal, "main", on every read without allocating, because string literals
    /// are interned. The interface reports this value as the table's identity, so code that tells
    /// tables apart by name depends on it staying fixed.
    /// </summary>
    public string Name => "main";
    /// <summary>
    /// Returns -1 on every read. The property is typed int rather than uint, which is what allows a
    /// negative value here at all, since a uint property could not hold it. Because -1 is below
    /// every non-negative number, a test such as LbaStart &gt;= 0 is false for this table, and any
    /// such comparison treats it differently from tables that report zero or more.
    /// </summary>
    public int LbaStart => -1;
    /// <summary>
    /// Returns zero on every read. Adding Base to a dictionary key leaves the key unchanged, so a
    /// key and the sum of Base and that key are the same address. For example, 0x801B0000 + 0 =
    /// 0x801B0000.
    /// </summary>
    public uint Base => 0x00000000u;
    /// <summary>
    /// Zero, so the span that starts at Base also ends there. Read as a half-open range [Base, Base
    /// + Size), it is [0, 0) and contains no address. The keys below lie between 0x801B0000 and
    /// 0x801CEF14, so none of them falls inside that range. Base and Size therefore do not bound
    /// the keys; lookups rely on the keys alone.
    /// </summary>
    public uint Size => 0x00000000u;
    /// <summary>
    /// Built once per instance by an index initializer, which calls the dictionary's setter for
    /// each pair. A repeated key would therefore silently replace the earlier entry instead of
    /// throwing, as Add would. Each value is a delegate made from a static method group, so
    /// handlers keep no per-instance state. Lookup is by exact key, so only an entry's start
    /// address finds it. For example, 0x801B1ED0 yields ResetGraph_main, while 0x801B1ED4 finds
    /// nothing and TryGetValue returns false. The last key, 0x801CEF14, sits 0xF064 (61540) bytes
    /// above its neighbour 0x801BFEB0, far beyond any other gap. The order of entries in the
    /// initializer has no effect on lookup.
    /// </summary>
    public System.Collections.Generic.IReadOnlyDictionary<uint, System.Action<CpuContext, IMemory>> Functions { get; } =  new System.Collections.Generic.Dictionary<uint, System.Action<CpuContext, IMemory>>
    {
        [0x801B0000u] = MediEvil_main.func_801B0000, [0x801B012Cu] = MediEvil_main.func_801B012C, [0x801B0334u] = MediEvil_main.func_801B0334, [0x801B03ACu] = MediEvil_main.func_801B03AC, [0x801B0434u] = MediEvil_main.func_801B0434,
        [0x801B04BCu] = MediEvil_main.func_801B04BC, [0x801B05C0u] = MediEvil_main.func_801B05C0, [0x801B0644u] = MediEvil_main.func_801B0644, [0x801B0968u] = MediEvil_main.func_801B0968, [0x801B0F24u] = MediEvil_main.func_801B0F24,
        [0x801B0FACu] = MediEvil_main.func_801B0FAC, [0x801B1094u] = MediEvil_main.func_801B1094, [0x801B1144u] = MediEvil_main.func_801B1144, [0x801B1298u] = MediEvil_main.func_801B1298, [0x801B12A8u] = MediEvil_main.func_801B12A8,
        [0x801B133Cu] = MediEvil_main.func_801B133C, [0x801B1AC8u] = MediEvil_main.func_801B1AC8, [0x801B1B50u] = MediEvil_main.func_801B1B50, [0x801B1BFCu] = MediEvil_main.func_801B1BFC, [0x801B1C14u] = MediEvil_main.func_801B1C14,
        [0x801B1D18u] = MediEvil_main.func_801B1D18, [0x801B1D7Cu] = MediEvil_main.func_801B1D7C, [0x801B1DE0u] = MediEvil_main.func_801B1DE0, [0x801B1E94u] = MediEvil_main.func_801B1E94, [0x801B1ED0u] = MediEvil_main.ResetGraph_main,
        [0x801B2044u] = MediEvil_main.SetGraphDebug_main, [0x801B20A0u] = MediEvil_main.SetGraphQueue, [0x801B2144u] = MediEvil_main.func_801B2144, [0x801B2154u] = MediEvil_main.DrawSyncCallback,
        [0x801B21B4u] = MediEvil_main.SetDispMask_main, [0x801B224Cu] = MediEvil_main.DrawSync_main, [0x801B22B4u] = MediEvil_main.checkRECT_main, [0x801B23D0u] = MediEvil_main.ClearImage_main,
        [0x801B2460u] = MediEvil_main.ClearImage2, [0x801B24F8u] = MediEvil_main.LoadImage_main, [0x801B2558u] = MediEvil_main.StoreImage, [0x801B25B8u] = MediEvil_main.MoveImage_main, [0x801B2670u] = MediEvil_main.ClearOTag,
        [0x801B2738u] = MediEvil_main.ClearOTagR_main, [0x801B27E4u] = MediEvil_main.DrawPrim, [0x801B2840u] = MediEvil_main.DrawOTag_main, [0x801B28B0u] = MediEvil_main.PutDrawEnv_main, [0x801B2970u] = MediEvil_main.DrawOTagEnv,
        [0x801B2A48u] = MediEvil_main.GetDrawEnv, [0x801B2A7Cu] = MediEvil_main.PutDispEnv_main, [0x801B2F74u] = MediEvil_main.func_801B2F74, [0x801B2FA8u] = MediEvil_main.func_801B2FA8, [0x801B2FD8u] = MediEvil_main.func_801B2FD8,
        [0x801B3010u] = MediEvil_main.func_801B3010, [0x801B3090u] = MediEvil_main.func_801B3090, [0x801B30D0u] = MediEvil_main.func_801B30D0, [0x801B30F8u] = MediEvil_main.func_801B30F8, [0x801B3120u] = MediEvil_main.func_801B3120,
        [0x801B3174u] = MediEvil_main.func_801B3174, [0x801B336Cu] = MediEvil_main.func_801B336C, [0x801B35DCu] = MediEvil_main.func_801B35DC, [0x801B35FCu] = MediEvil_main.func_801B35FC, [0x801B3694u] = MediEvil_main.func_801B3694,
        [0x801B372Cu] = MediEvil_main.func_801B372C, [0x801B3748u] = MediEvil_main.func_801B3748, [0x801B37C8u] = MediEvil_main.func_801B37C8, [0x801B37E0u] = MediEvil_main.func_801B37E0, [0x801B38C0u] = MediEvil_main.func_801B38C0,
        [0x801B3AF0u] = MediEvil_main.func_801B3AF0, [0x801B3D2Cu] = MediEvil_main.func_801B3D2C, [0x801B3FACu] = MediEvil_main.func_801B3FAC, [0x801B3FD0u] = MediEvil_main.func_801B3FD0, [0x801B3FE4u] = MediEvil_main.func_801B3FE4,
        [0x801B4024u] = MediEvil_main.func_801B4024, [0x801B406Cu] = MediEvil_main.func_801B406C, [0x801B409Cu] = MediEvil_main.func_801B409C, [0x801B40C0u] = MediEvil_main.func_801B40C0, [0x801B4370u] = MediEvil_main.func_801B4370,
        [0x801B45D0u] = MediEvil_main.func_801B45D0, [0x801B4720u] = MediEvil_main.func_801B4720, [0x801B485Cu] = MediEvil_main.func_801B485C, [0x801B4890u] = MediEvil_main.gpu_sync_main, [0x801B49D4u] = MediEvil_main.func_801B49D4,
        [0x801B4A74u] = MediEvil_main.LoadImage2, [0x801B4B60u] = MediEvil_main.StoreImage_que, [0x801B4C4Cu] = MediEvil_main.MoveImage_que, [0x801B4D90u] = MediEvil_main.DrawOTag_que_main, [0x801B4E8Cu] = MediEvil_main.func_801B4E8C,
        [0x801B4EB4u] = MediEvil_main.func_801B4EB4, [0x801B4EE0u] = MediEvil_main.func_801B4EE0, [0x801B4F20u] = MediEvil_main.func_801B4F20, [0x801B4F40u] = MediEvil_main.VSync_main, [0x801B50B8u] = MediEvil_main.v_wait_main,
        [0x801B5150u] = MediEvil_main.func_801B5150, [0x801B5180u] = MediEvil_main.func_801B5180, [0x801B51B0u] = MediEvil_main.func_801B51B0, [0x801B51E0u] = MediEvil_main.func_801B51E0, [0x801B5214u] = MediEvil_main.func_801B5214,
        [0x801B5244u] = MediEvil_main.func_801B5244, [0x801B5274u] = MediEvil_main.func_801B5274, [0x801B52A4u] = MediEvil_main.func_801B52A4, [0x801B52B4u] = MediEvil_main.func_801B52B4, [0x801B52CCu] = MediEvil_main.func_801B52CC,
        [0x801B52E4u] = MediEvil_main.func_801B52E4, [0x801B53BCu] = MediEvil_main.func_801B53BC, [0x801B558Cu] = MediEvil_main.func_801B558C, [0x801B56D4u] = MediEvil_main.func_801B56D4, [0x801B5774u] = MediEvil_main.func_801B5774,
        [0x801B57ECu] = MediEvil_main.func_801B57EC, [0x801B5810u] = MediEvil_main.func_801B5810, [0x801B5868u] = MediEvil_main.func_801B5868, [0x801B58D4u] = MediEvil_main.func_801B58D4, [0x801B5900u] = MediEvil_main.func_801B5900,
        [0x801B5930u] = MediEvil_main.func_801B5930, [0x801B597Cu] = MediEvil_main.func_801B597C, [0x801B5AFCu] = MediEvil_main.func_801B5AFC, [0x801B5BA8u] = MediEvil_main.func_801B5BA8, [0x801B5BD0u] = MediEvil_main.func_801B5BD0,
        [0x801B5BE4u] = MediEvil_main.func_801B5BE4, [0x801B5C00u] = MediEvil_main.func_801B5C00, [0x801B5C10u] = MediEvil_main.func_801B5C10, [0x801B5C20u] = MediEvil_main.func_801B5C20, [0x801B5C38u] = MediEvil_main.func_801B5C38,
        [0x801B5C50u] = MediEvil_main.func_801B5C50, [0x801B5C60u] = MediEvil_main.func_801B5C60, [0x801B5C70u] = MediEvil_main.func_801B5C70, [0x801B5C80u] = MediEvil_main.func_801B5C80, [0x801B5C90u] = MediEvil_main.func_801B5C90,
        [0x801B5CA0u] = MediEvil_main.func_801B5CA0, [0x801B5CB0u] = MediEvil_main.func_801B5CB0, [0x801B5CC0u] = MediEvil_main.func_801B5CC0, [0x801B5CD0u] = MediEvil_main.func_801B5CD0, [0x801B5D78u] = MediEvil_main.func_801B5D78,
        [0x801B5DE8u] = MediEvil_main.func_801B5DE8, [0x801B5E50u] = MediEvil_main.func_801B5E50, [0x801B5E60u] = MediEvil_main.func_801B5E60, [0x801B5EA0u] = MediEvil_main.func_801B5EA0, [0x801B5F50u] = MediEvil_main.func_801B5F50,
        [0x801B5F90u] = MediEvil_main.func_801B5F90, [0x801B5FD0u] = MediEvil_main.func_801B5FD0, [0x801B6020u] = MediEvil_main.func_801B6020, [0x801B604Cu] = MediEvil_main.func_801B604C, [0x801B607Cu] = MediEvil_main.func_801B607C,
        [0x801B608Cu] = MediEvil_main.func_801B608C, [0x801B6094u] = MediEvil_main.func_801B6094, [0x801B60B8u] = MediEvil_main.func_801B60B8, [0x801B60C0u] = MediEvil_main.func_801B60C0, [0x801B6148u] = MediEvil_main.func_801B6148,
        [0x801B6150u] = MediEvil_main.func_801B6150, [0x801B61ACu] = MediEvil_main.func_801B61AC, [0x801B61B4u] = MediEvil_main.func_801B61B4, [0x801B61BCu] = MediEvil_main.func_801B61BC, [0x801B61C4u] = MediEvil_main.func_801B61C4,
        [0x801B61E0u] = MediEvil_main.func_801B61E0, [0x801B6228u] = MediEvil_main.func_801B6228, [0x801B6264u] = MediEvil_main.func_801B6264, [0x801B629Cu] = MediEvil_main.func_801B629C, [0x801B62ACu] = MediEvil_main.func_801B62AC,
        [0x801B630Cu] = MediEvil_main.func_801B630C, [0x801B6344u] = MediEvil_main.func_801B6344, [0x801B6600u] = MediEvil_main.func_801B6600, [0x801B6614u] = MediEvil_main.func_801B6614, [0x801B6624u] = MediEvil_main.func_801B6624,
        [0x801B6670u] = MediEvil_main.func_801B6670, [0x801B66A4u] = MediEvil_main.func_801B66A4, [0x801B66E0u] = MediEvil_main.func_801B66E0, [0x801B6730u] = MediEvil_main.func_801B6730, [0x801B682Cu] = MediEvil_main.func_801B682C,
        [0x801B6868u] = MediEvil_main.func_801B6868, [0x801B6990u] = MediEvil_main.func_801B6990, [0x801B69A0u] = MediEvil_main.func_801B69A0, [0x801B6A00u] = MediEvil_main.func_801B6A00, [0x801B6A3Cu] = MediEvil_main.func_801B6A3C,
        [0x801B6A80u] = MediEvil_main.func_801B6A80, [0x801B6AA0u] = MediEvil_main.func_801B6AA0, [0x801B6B88u] = MediEvil_main.func_801B6B88, [0x801B6C00u] = MediEvil_main.func_801B6C00, [0x801B6C10u] = MediEvil_main.func_801B6C10,
        [0x801B6C20u] = MediEvil_main.func_801B6C20, [0x801B6EA0u] = MediEvil_main.func_801B6EA0, [0x801B7060u] = MediEvil_main.func_801B7060, [0x801B711Cu] = MediEvil_main.func_801B711C, [0x801B71C4u] = MediEvil_main.func_801B71C4,
        [0x801B7444u] = MediEvil_main.func_801B7444, [0x801B74C8u] = MediEvil_main.func_801B74C8, [0x801B752Cu] = MediEvil_main.func_801B752C, [0x801B7570u] = MediEvil_main.func_801B7570, [0x801B7614u] = MediEvil_main.func_801B7614,
        [0x801B7650u] = MediEvil_main.func_801B7650, [0x801B76A8u] = MediEvil_main.func_801B76A8, [0x801B76D0u] = MediEvil_main.func_801B76D0, [0x801B76F8u] = MediEvil_main.func_801B76F8, [0x801B7760u] = MediEvil_main.func_801B7760,
        [0x801B7770u] = MediEvil_main.func_801B7770, [0x801B77A0u] = MediEvil_main.func_801B77A0, [0x801B7870u] = MediEvil_main.func_801B7870, [0x801B78F0u] = MediEvil_main.func_801B78F0, [0x801B7980u] = MediEvil_main.func_801B7980,
        [0x801B79B4u] = MediEvil_main.func_801B79B4, [0x801B7A40u] = MediEvil_main.func_801B7A40, [0x801B7AD8u] = MediEvil_main.func_801B7AD8, [0x801B7AE4u] = MediEvil_main.func_801B7AE4, [0x801B7B60u] = MediEvil_main.func_801B7B60,
        [0x801B7B80u] = MediEvil_main.func_801B7B80, [0x801B7BBCu] = MediEvil_main.func_801B7BBC, [0x801B7BF8u] = MediEvil_main.func_801B7BF8, [0x801B7C1Cu] = MediEvil_main.func_801B7C1C, [0x801B7C40u] = MediEvil_main.func_801B7C40,
        [0x801B7D30u] = MediEvil_main.func_801B7D30, [0x801B7DC0u] = MediEvil_main.func_801B7DC0, [0x801B7E4Cu] = MediEvil_main.MDEC_in_sync_main, [0x801B7EE0u] = MediEvil_main.MDEC_out_sync_main, [0x801B7F74u] = MediEvil_main.func_801B7F74,
        [0x801B7F8Cu] = MediEvil_main.func_801B7F8C, [0x801B8010u] = MediEvil_main.func_801B8010, [0x801B8040u] = MediEvil_main.func_801B8040, [0x801B8390u] = MediEvil_main.func_801B8390, [0x801B8480u] = MediEvil_main.StSetRing_main,
        [0x801B84B0u] = MediEvil_main.CdInit_main, [0x801B8540u] = MediEvil_main.func_801B8540, [0x801B857Cu] = MediEvil_main.func_801B857C, [0x801B85A4u] = MediEvil_main.func_801B85A4, [0x801B85CCu] = MediEvil_main.func_801B85CC,
        [0x801B8600u] = MediEvil_main.CdStatus_main, [0x801B8610u] = MediEvil_main.CdMode_main, [0x801B8620u] = MediEvil_main.CdLastCom, [0x801B8630u] = MediEvil_main.func_801B8630, [0x801B863Cu] = MediEvil_main.CdReset,
        [0x801B86A8u] = MediEvil_main.CdFlush, [0x801B86C8u] = MediEvil_main.CdSetDebug_main, [0x801B86DCu] = MediEvil_main.CdComstr, [0x801B8710u] = MediEvil_main.CdIntstr, [0x801B8744u] = MediEvil_main.CdSync_main,
        [0x801B8764u] = MediEvil_main.CdReady_main, [0x801B8784u] = MediEvil_main.CdSyncCallback_main, [0x801B8798u] = MediEvil_main.CdReadyCallback_main, [0x801B87ACu] = MediEvil_main.CdControl_main, [0x801B88E8u] = MediEvil_main.CdControlF_main,
        [0x801B8A1Cu] = MediEvil_main.CdControlB_main, [0x801B8B68u] = MediEvil_main.CdMix_main, [0x801B8B88u] = MediEvil_main.CdGetSector_main, [0x801B8BA8u] = MediEvil_main.CdGetSector2_main, [0x801B8BC8u] = MediEvil_main.CdDataCallback_main,
        [0x801B8BECu] = MediEvil_main.CdDataSync_main, [0x801B8C0Cu] = MediEvil_main.CdIntToPos_main, [0x801B8D10u] = MediEvil_main.CdPosToInt_main, [0x801B8D90u] = MediEvil_main.func_801B8D90, [0x801B8FECu] = MediEvil_main.func_801B8FEC, [0x801B90ECu] = MediEvil_main.func_801B90EC,
        [0x801B9138u] = MediEvil_main.func_801B9138, [0x801B91B8u] = MediEvil_main.func_801B91B8, [0x801B9238u] = MediEvil_main.func_801B9238, [0x801B92ECu] = MediEvil_main.CD_sync_main, [0x801B956Cu] = MediEvil_main.CD_ready_main,
        [0x801B9834u] = MediEvil_main.CD_cw_main, [0x801B9C40u] = MediEvil_main.CD_vol_main, [0x801B9CC8u] = MediEvil_main.CD_flush_main, [0x801B9D9Cu] = MediEvil_main.CD_initvol_main, [0x801B9E8Cu] = MediEvil_main.CD_initintr,
        [0x801B9ED8u] = MediEvil_main.CD_init_main, [0x801BA0B8u] = MediEvil_main.CD_datasync_main, [0x801BA220u] = MediEvil_main.CD_getsector_main, [0x801BA320u] = MediEvil_main.func_801BA320, [0x801BA40Cu] = MediEvil_main.func_801BA40C,
        [0x801BA418u] = MediEvil_main.func_801BA418, [0x801BA4F0u] = MediEvil_main.CdSearchFile_main, [0x801BA7C8u] = MediEvil_main.func_801BA7C8, [0x801BA7E8u] = MediEvil_main.CD_newmedia_main, [0x801BAAACu] = MediEvil_main.func_801BAAAC,
        [0x801BAB50u] = MediEvil_main.CD_cachefile_main, [0x801BADECu] = MediEvil_main.func_801BADEC, [0x801BAE60u] = MediEvil_main.func_801BAE60, [0x801BAED0u] = MediEvil_main.func_801BAED0, [0x801BAF50u] = MediEvil_main.func_801BAF50,
        [0x801BAF84u] = MediEvil_main.cb_read_main, [0x801BB1F8u] = MediEvil_main.func_801BB1F8, [0x801BB2C8u] = MediEvil_main.cd_read_retry_main, [0x801BB4B0u] = MediEvil_main.func_801BB4B0, [0x801BB650u] = MediEvil_main.CdRead_main,
        [0x801BB7ECu] = MediEvil_main.CdReadSync_main, [0x801BB8F0u] = MediEvil_main.CdReadCallback_main, [0x801BB904u] = MediEvil_main.func_801BB904, [0x801BB920u] = MediEvil_main.func_801BB920, [0x801BB9A4u] = MediEvil_main.func_801BB9A4,
        [0x801BB9D0u] = MediEvil_main.func_801BB9D0, [0x801BBB0Cu] = MediEvil_main.func_801BBB0C, [0x801BBC60u] = MediEvil_main.func_801BBC60, [0x801BBDD8u] = MediEvil_main.func_801BBDD8, [0x801BBEB0u] = MediEvil_main.func_801BBEB0,
        [0x801BBF00u] = MediEvil_main.StClearRing_main, [0x801BBF60u] = MediEvil_main.StUnSetRing_main, [0x801BBFE0u] = MediEvil_main.func_801BBFE0, [0x801BC06Cu] = MediEvil_main.StGetBackloc, [0x801BC0D0u] = MediEvil_main.StSetStream_main,
        [0x801BC160u] = MediEvil_main.StFreeRing_main, [0x801BC210u] = MediEvil_main.init_ring_status_main, [0x801BC250u] = MediEvil_main.StGetNext_main, [0x801BC310u] = MediEvil_main.StSetMask_main, [0x801BC330u] = MediEvil_main.StCdInterrupt_main,
        [0x801BCC4Cu] = MediEvil_main.func_801BCC4C, [0x801BCC78u] = MediEvil_main.func_801BCC78, [0x801BCE20u] = MediEvil_main.func_801BCE20, [0x801BCE34u] = MediEvil_main.func_801BCE34, [0x801BCE48u] = MediEvil_main.func_801BCE48,
        [0x801BCE5Cu] = MediEvil_main.func_801BCE5C, [0x801BCE80u] = MediEvil_main.func_801BCE80, [0x801BCF98u] = MediEvil_main.func_801BCF98, [0x801BCFC4u] = MediEvil_main.func_801BCFC4, [0x801BD02Cu] = MediEvil_main.func_801BD02C,
        [0x801BD1BCu] = MediEvil_main.func_801BD1BC, [0x801BD1D0u] = MediEvil_main.func_801BD1D0, [0x801BD29Cu] = MediEvil_main.func_801BD29C, [0x801BD2E0u] = MediEvil_main.func_801BD2E0, [0x801BD614u] = MediEvil_main.func_801BD614,
        [0x801BD704u] = MediEvil_main.func_801BD704, [0x801BD914u] = MediEvil_main.func_801BD914, [0x801BDB8Cu] = MediEvil_main.func_801BDB8C, [0x801BDC1Cu] = MediEvil_main.func_801BDC1C, [0x801BDC50u] = MediEvil_main.func_801BDC50,
        [0x801BDC60u] = MediEvil_main.func_801BDC60, [0x801BDC70u] = MediEvil_main.func_801BDC70, [0x801BDCB8u] = MediEvil_main.func_801BDCB8, [0x801BDD90u] = MediEvil_main.func_801BDD90, [0x801BDE3Cu] = MediEvil_main.func_801BDE3C,
        [0x801BDEC8u] = MediEvil_main.func_801BDEC8, [0x801BE280u] = MediEvil_main.func_801BE280, [0x801BE2A0u] = MediEvil_main.func_801BE2A0, [0x801BE2C0u] = MediEvil_main.func_801BE2C0, [0x801BE2E0u] = MediEvil_main.func_801BE2E0,
        [0x801BE32Cu] = MediEvil_main.func_801BE32C, [0x801BE3F8u] = MediEvil_main.func_801BE3F8, [0x801BE4F0u] = MediEvil_main.func_801BE4F0, [0x801BE570u] = MediEvil_main.func_801BE570, [0x801BE57Cu] = MediEvil_main.func_801BE57C,
        [0x801BE588u] = MediEvil_main.func_801BE588, [0x801BE594u] = MediEvil_main.func_801BE594, [0x801BE5A0u] = MediEvil_main.func_801BE5A0, [0x801BE5C4u] = MediEvil_main.func_801BE5C4, [0x801BE66Cu] = MediEvil_main.func_801BE66C,
        [0x801BE6A4u] = MediEvil_main.func_801BE6A4, [0x801BE6ECu] = MediEvil_main.func_801BE6EC, [0x801BE740u] = MediEvil_main.func_801BE740, [0x801BE74Cu] = MediEvil_main.func_801BE74C, [0x801BE75Cu] = MediEvil_main.func_801BE75C,
        [0x801BE7E0u] = MediEvil_main.func_801BE7E0, [0x801BEA50u] = MediEvil_main.func_801BEA50, [0x801BEA88u] = MediEvil_main.func_801BEA88, [0x801BEB5Cu] = MediEvil_main.func_801BEB5C, [0x801BEC04u] = MediEvil_main.func_801BEC04,
        [0x801BEFFCu] = MediEvil_main.func_801BEFFC, [0x801BF064u] = MediEvil_main.func_801BF064, [0x801BF080u] = MediEvil_main.func_801BF080, [0x801BF148u] = MediEvil_main.func_801BF148, [0x801BF1E0u] = MediEvil_main.func_801BF1E0,
        [0x801BF234u] = MediEvil_main.func_801BF234, [0x801BF294u] = MediEvil_main.func_801BF294, [0x801BF2B4u] = MediEvil_main.func_801BF2B4, [0x801BF2C8u] = MediEvil_main.func_801BF2C8, [0x801BF2E8u] = MediEvil_main.func_801BF2E8,
        [0x801BF308u] = MediEvil_main.func_801BF308, [0x801BF328u] = MediEvil_main.func_801BF328, [0x801BF340u] = MediEvil_main.func_801BF340, [0x801BF4A0u] = MediEvil_main.func_801BF4A0, [0x801BF508u] = MediEvil_main.func_801BF508,
        [0x801BF5FCu] = MediEvil_main.func_801BF5FC, [0x801BF60Cu] = MediEvil_main.func_801BF60C, [0x801BF6C8u] = MediEvil_main.func_801BF6C8, [0x801BF734u] = MediEvil_main.func_801BF734, [0x801BF800u] = MediEvil_main.func_801BF800,
        [0x801BF824u] = MediEvil_main.func_801BF824, [0x801BF944u] = MediEvil_main.func_801BF944, [0x801BF97Cu] = MediEvil_main.func_801BF97C, [0x801BF9A0u] = MediEvil_main.func_801BF9A0, [0x801BF9D0u] = MediEvil_main.func_801BF9D0,
        [0x801BFA04u] = MediEvil_main.func_801BFA04, [0x801BFB14u] = MediEvil_main.func_801BFB14, [0x801BFD78u] = MediEvil_main.func_801BFD78, [0x801BFE58u] = MediEvil_main.func_801BFE58, [0x801BFE90u] = MediEvil_main.func_801BFE90,
        [0x801BFEB0u] = MediEvil_main.func_801BFEB0, [0x801CEF14u] = MediEvil_main.func_801CEF14
    };
}
