using System;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.Runtime.Host;
using ZalriVel.UI.BigPicture.Navigation;

namespace ZalriVel.UI.BigPicture.Session;

/// <summary>
/// Whether the shell is showing and the input-mode handoff out of and back into it.
/// </summary>
public class ShellSession
{
    public bool IsOpen { get; private set; }
    public event Action? Opened;

    MenuInput _input;
    bool _waitRelease;

    public ShellSession(MenuInput input)
    {
        _input = input;
    }

    public void Open()
    {
        IsOpen = true;
        InputManager.GameInputEnabled = false;
        Opened?.Invoke();
    }

    /// <summary>
    /// Game input stays off until the held buttons let go, so the press that left the menu does not
    /// reach the game.
    /// </summary>
    public void Resume()
    {
        IsOpen = false;
        _waitRelease = true;
    }

    /// <summary>
    /// Unlike Resume, game input comes back at once.
    /// </summary>
    public void Close()
    {
        IsOpen = false;
        _waitRelease = false;
        InputManager.GameInputEnabled = true;
    }

    public void Toggle()
    {
        if (IsOpen)
            Resume();
        else
            Open();
    }

    /// <summary>
    /// Ends the wait the frame the held buttons let go, and keeps game input off while
    /// something is being interacted with or the wait is still on.
    /// </summary>
    public void Update(in MenuPadState pad, bool interacting)
    {
        if (_waitRelease && _input.Released(pad))
            _waitRelease = false;

        // Written on every call, so it overrides whatever Open, Resume or Close set.
        InputManager.GameInputEnabled = !interacting && !_waitRelease;
    }
}
