// Stand-in for the host runtime's main loop: opens the window, runs the boot beside it and drives the interface each frame.
using System.Collections.Concurrent;
using System.Diagnostics;
using Silk.NET.Input;
using Silk.NET.Maths;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace ZalriVel.Runtime.Host;

public static class HostLoop
{
    private static readonly ConcurrentQueue<Action<IUserInterface>> _calls = new();

    /// <summary>
    /// Queues a call on the interface, made on the window's thread at the start of the next frame.
    /// The runtime's threads reach the interface only this way (notices, mod loading).
    /// </summary>
    public static void Post(Action<IUserInterface> call) => _calls.Enqueue(call);

    /// <summary>
    /// Opens the window on the calling thread and runs until it is closed, or until the boot has
    /// ended and the interface no longer holds the loop. <paramref name="boot"/> runs on a
    /// background thread, started once the interface stops holding the startup back.
    /// </summary>
    public static void Run(IUserInterface ui, Action boot)
    {
        using var window = Window.Create(WindowOptions.Default with { Size = new Vector2D<int>(1280, 800), Title = Runtime.Title });
        var gl = GL.GetApi(window);
        using var input = window.CreateInput();
        HostWindow.Attach(window, gl);
        // A quit that ends the process (Environment.Exit) skips the finally below: the interface closes then all the same,
        // on the exit's thread, where the GL context is not current; its GL objects go with the process.
        EventHandler exit = (_, _) =>
        {
            try { ui.Close(); }
            catch (EntryPointNotFoundException) { }
        };
        AppDomain.CurrentDomain.ProcessExit += exit;
        try
        {
            ui.Load(new HostContext(gl, window, input));

            Thread? bootThread = null;
            Exception? crash = null;
            bool crashReported = false, discAsked = false;
            var clock = Stopwatch.StartNew();
            double last = 0;

            while (true)
            {
                window.DoEvents();
                if (window.IsClosing)
                    break;

                if (bootThread == null && !ui.BlocksStartup)
                {
                    bootThread = new Thread(() =>
                    {
                        try
                        {
                            boot();
                        }
                        catch (OperationCanceledException) when (Runtime.Quit.IsCancellationRequested)
                        {
                            // The window closed while the boot waited.
                        }
                        catch (Exception e)
                        {
                            crash = e;
                        }
                    }) { IsBackground = true, Name = "Boot" };
                    bootThread.Start();
                }

                while (_calls.TryDequeue(out var call))
                    call(ui);

                if (bootThread is { IsAlive: false })
                {
                    if (crash != null && !crashReported)
                    {
                        ui.ReportCrash(crash);
                        crashReported = true;
                    }
                    else if (!ui.BlocksExit)
                        break;
                }
                else if (bootThread != null && !discAsked)
                {
                    // The boot waits for a valid disc first: ask for one once, saying why the saved one
                    // is not usable (also when the picker is already open); with none saved an open picker says so.
                    discAsked = true;
                    var path = Runtime.CdPath;
                    var reason = Runtime.ValidateDisc(path);
                    if (reason != null && (!ui.PickingDisc || !string.IsNullOrWhiteSpace(path)))
                        ui.PickDisc(reason);
                }

                if (Runtime.Title.Length > 0 && window.Title != Runtime.Title)
                    window.Title = Runtime.Title;

                InputManager.Update(input);

                double now = clock.Elapsed.TotalSeconds;
                double delta = now - last;
                last = now;

                var size = window.FramebufferSize;
                gl.Viewport(0, 0, (uint)size.X, (uint)size.Y);
                var clear = HostWindow.ClearColor;
                gl.ClearColor(clear.X, clear.Y, clear.Z, 1f);
                gl.Clear(ClearBufferMask.ColorBufferBit);

                Interp.Interp.Record(delta, window.Monitor?.VideoMode.RefreshRate is int hz and > 0 ? hz : 60, WindowOptions.Default.VSync);
                ui.BeginFrame(delta);
                ui.Draw();
                ui.EndFrame();
                window.GLContext!.SwapBuffers();
            }
        }
        finally
        {
            // The boot's waits end, and the interface closes (once) while the context is still current.
            AppDomain.CurrentDomain.ProcessExit -= exit;
            Runtime.Quit.Cancel();
            ui.Close();
            HostWindow.Attach(null, null);
        }
    }
}
