using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using MediEvil;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// FERRAMENTA DE DIAGNÓSTICO (desligada por padrão). Não altera nada no jogo: registra em
/// entity_probe.log onde os objetos aparecem e somem em relação ao limite de corte e quem liga ou
/// desliga o bit NO_DISPLAY de cada mesh, com histogramas periódicos.
/// </summary>
public static class EntityProbe
{
    public static readonly Option<bool> Enabled = Options.Bool("debug.entity_probe", false);
    static readonly Dictionary<uint, Seen> _live = [];
    static readonly List<uint> _gone = [];
    static readonly int[] _appearHist = new int[64], _clipHist = new int[64];

    static void ApplyTracking()
    {
        // Tracking and the observer switch together, so turning the probe off stops both the
        // per-write cost and OnWrite.
        RamLogger.TrackWrites = _on;
        RamLogger.WriteObserver = _on ? OnWrite : null;   // RamLogger é a infraestrutura para escritas
    }

    public static void Register()
    {
        _on = Enabled;
        ApplyTracking();
        // Disabling closes the log, which first writes a final summary if a log was open.
        Enabled.Changed += v => { _on = v; ApplyTracking(); if (!v) Close(); };
        Event.AddListener<VSyncEvent>(_ => Frame());
        Event.AddListener<OverlayLoadedEvent>(_ =>
        {
            // Entries are keyed by addresses from the previous level, so they are dropped before
            // the new one is matched against them.
            _live.Clear(); _hidden.Clear();
            if (_on) Write("--- overlay loaded / level change ---");
        });
    }

    /// <summary>Início de um mesh: guarda a instância e o tipo atuais.</summary>
    public static void Enter(uint instance, uint kind) { if (_on) { _current = instance; _kind = kind; } }

    /// <summary>Fim do mesh: lê o SZ3 do GTE e atualiza o registro da instância atual.</summary>
    public static void Depth(uint clip)
    {
        // _current is zero when no Enter preceded this call, or when Depth already consumed it.
        if (!_on || _current == 0) return;
        uint sz = Gte.Read(GteSz3) & 0xFFFF;
        if (!_live.TryGetValue(_current, out var s))
        {
            _live[_current] = s = new Seen { FirstFrame = _frame, FirstSz = sz, Clip = clip, Kind = _kind };
            // No frame em que o objeto aparece: registra a distância em relação ao limite de corte.
            if (_frame > 2) { _appearHist[Math.Min(63, (int)(sz / 256))]++; _clipHist[Math.Min(63, (int)(clip / 256))]++;
                // Marked when the object appears more than 256 units nearer than the clip limit,
                // e.g. sz 3000 with clip 4000.
                Write($"APPEAR f={_frame} inst={_current:X8} kind={s.Kind} sz={sz} clip={clip} {(sz + 256 < clip ? "<< antes do limite de corte" : "")}"); }
        }
        // MinSz starts at uint.MaxValue, so the first sighting always sets it.
        s.LastFrame = _frame; s.LastSz = sz; s.MinSz = Math.Min(s.MinSz, sz); s.MaxSz = Math.Max(s.MaxSz, sz);
        _current = 0;
    }

    /// <summary>Observador de escritas na RAM: anota a pilha de funções do jogo que tocou um byte monitorado.</summary>
    static void OnWrite(uint off, int size)
    {
        // Matches any write whose bytes cover the watched byte. It also matches a write starting
        // on the byte right after it, since bytes 10 and 11 form the 16-bit flags read at mesh+10.
        if (!_watchedFlags.TryGetValue(off, out var mesh) &&
            !(size > 1 && _watchedFlags.TryGetValue(off + 1, out mesh)) &&
            !(size == 4 && (_watchedFlags.TryGetValue(off + 2, out mesh) || _watchedFlags.TryGetValue(off + 3, out mesh))) &&
            !_watchedFlags.TryGetValue(off - 1, out mesh))
            return;                                        // fora do byte NO_DISPLAY de um mesh monitorado
        _hits++;
        // Skips OnWrite itself. A stack is captured on every matching write, which is the costly
        // part.
        var st = new StackTrace(1, false).GetFrames();
        var sb = new StringBuilder(); int n = 0;
        foreach (var f in st)
        {
            var name = f.GetMethod()?.Name;
            if (name is null || !name.StartsWith("func_")) continue;   // só funções do jogo
            if (sb.Length > 0) sb.Append(" <- ");
            // At most four game functions, innermost first.
            sb.Append(name.Replace("_Impl", "")); if (++n == 4) break;   // da que escreve para a que chamou
        }
        _lastWriter[mesh] = sb.Length > 0 ? sb.ToString() : "(sem func_ na pilha)";
    }

    const uint VpMeshInstRoot = 260, VpCamera = 124, FramePos = 32;   // deslocamentos na viewport e na câmera
    const int GteSz3 = 19;                                              // registrador de dados SZ3 do GTE

    /// <summary>
    /// Percorre a lista de instâncias de mesh da viewport principal e acompanha o byte 10 de cada
    /// mesh: registra cada troca do bit NO_DISPLAY (0x40) com a distância à câmera e o último escritor.
    /// </summary>
    static void WatchFlags()
    {
        var m = MediEvil.Game.M;
        uint vp = MediEvil.Game.MainViewportAddr;
        if (!MediEvil.Game.IsRam(vp)) return;
        uint camera = m.ReadU32(vp + VpCamera);
        if (!MediEvil.Game.IsRam(camera)) return;
        int cx = (int)m.ReadU32(camera + FramePos), cy = (int)m.ReadU32(camera + FramePos + 4), cz = (int)m.ReadU32(camera + FramePos + 8);
        uint inst = m.ReadU32(vp + VpMeshInstRoot);
        // Capped at 4096 nodes so a cyclic list cannot stall the frame.
        for (int g = 0; MediEvil.Game.IsRam(inst) && g < 4096; g++)
        {
            // The root word is never inspected as a node; the first read yields the first
            // instance.
            inst = m.ReadU32(inst);                       // próximo nó da lista
            if (!MediEvil.Game.IsRam(inst)) break;
            uint mesh = m.ReadU32(inst + 8);
            if (!MediEvil.Game.IsRam(mesh)) continue;
            ushort flags = m.ReadU16(mesh + 10);
            uint anim = m.ReadU32(mesh + 12);
            if (!MediEvil.Game.IsRam(anim)) continue;
            uint pos = (flags & 0x80) != 0 ? anim : anim + 96u;
            int px = (int)m.ReadU32(pos + 20), py = (int)m.ReadU32(pos + 24), pz = (int)m.ReadU32(pos + 28);
            // Squares are summed as long, so large distances do not overflow int.
            long dx = px - cx, dy = py - cy, dz = pz - cz;
            int d3 = (int)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            int dxz = (int)Math.Sqrt(dx * dx + dz * dz);
            bool hidden = (flags & 0x40) != 0;
            // Masked to the 2 MiB RAM offset so keys match the offsets OnWrite receives.
            _watchedFlags[(mesh + 10) & 0x1FFFFF] = mesh;              // byte 10 do mesh
            // The first sighting of an instance only records its state and counts no transition.
            if (_hidden.TryGetValue(inst, out bool was) && was != hidden)
            {
                (hidden ? _hideHist : _showHist)[Math.Min(63, d3 / 256)]++;
                string by = _lastWriter.TryGetValue(mesh, out var w) ? w : "?";
                var cur = _toggleBy.TryGetValue(by, out var e) ? e : (0, 0);
                _toggleBy[by] = hidden ? (cur.Item1 + 1, cur.Item2) : (cur.Item1, cur.Item2 + 1);
                Write($"{(hidden ? "HIDE" : "SHOW")}   f={_frame} inst={inst:X8} obj={mesh:X8} flags={flags:X4} dist3d={d3} distXZ={dxz} por={by}");
            }
            _hidden[inst] = hidden;
        }
    }

    static void Frame()
    {
        if (!_on) return;
        _frame++;
        if (MediEvil.Game.Available) WatchFlags();         // a cada fotograma
        _gone.Clear();
        // Collected first because the dictionary cannot be changed while it is enumerated.
        foreach (var (k, s) in _live) if (_frame - s.LastFrame > 30) _gone.Add(k);   // 30 fotogramas sem aparecer
        foreach (uint k in _gone)
        {
            var s = _live[k];
            Write($"GONE   f={_frame} inst={k:X8} kind={s.Kind} lastSz={s.LastSz} clip={s.Clip} viu={s.FirstFrame}-{s.LastFrame}");
            _live.Remove(k);
        }
        // At 60 frames per second this is every 30 seconds.
        if (_frame % 1800 == 0) Summary();
    }

    static void Summary()
    {
        Write("=== histograma (SZ/256) de onde objetos APARECEM vs limite de corte ===");
        for (int i = 0; i < 64; i++) if (_appearHist[i] > 0 || _clipHist[i] > 0) Write($"  sz {i * 256,6}-{i * 256 + 255,6}: aparecem={_appearHist[i],5}  clip={_clipHist[i],5}");
        Write("=== histograma (dist3d/256) da flag NO_DISPLAY ===");
        for (int i = 0; i < 64; i++) if (_showHist[i] > 0 || _hideHist[i] > 0) Write($"  dist {i * 256,6}-{i * 256 + 255,6}: SHOW={_showHist[i],5}  HIDE={_hideHist[i],5}");
        Write($"=== quem liga/desliga NO_DISPLAY (pilha de funcoes do jogo) === escritas observadas={_hits} trackWrites={RamLogger.TrackWrites}");
        foreach (var (by, c) in System.Linq.Enumerable.OrderByDescending(_toggleBy, kv => kv.Value.Item1 + kv.Value.Item2))
            Write($"  HIDE={c.Item1,4} SHOW={c.Item2,4}  {by}");
        Write($"  distancia de desenho={TerrainPatch.DrawDistanceScale:F2}x level={(MediEvil.Game.Available ? MediEvil.Game.CurrentLevel : -1)}");
    }

    static void Write(string line)
    {
        // Opened lazily in append mode with AutoFlush, so written lines are not lost on a crash;
        // an IOException only drops the line.
        try { _log ??= new StreamWriter(Path.Combine(AppContext.BaseDirectory, "entity_probe.log"), true) { AutoFlush = true }; _log.WriteLine(line); }
        catch (IOException) { }
    }
    static void Close() { if (_log is not null) { Summary(); _log.Dispose(); _log = null; } }

    sealed class Seen { public long FirstFrame, LastFrame; public uint FirstSz, LastSz, Clip, Kind, MaxSz; public uint MinSz = uint.MaxValue; }
    static StreamWriter? _log;
    static bool _on;
    static uint _current, _kind;                       // instância/tipo do mesh atual
    static long _frame;
    static readonly Dictionary<uint, bool> _hidden = [];                       // último estado conhecido do NO_DISPLAY
    static readonly Dictionary<uint, uint> _watchedFlags = [];                 // offset do byte 10 -> mesh
    static readonly Dictionary<uint, string> _lastWriter = [];                // quem escreveu NO_DISPLAY por último
    static readonly Dictionary<string, (int hide, int show)> _toggleBy = [];
    static readonly int[] _showHist = new int[64], _hideHist = new int[64];   // distância3d por transição
    static long _hits;   // escritas observadas no byte de interesse
}
