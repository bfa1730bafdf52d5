using System;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

// Settings → Audio: volume sliders for master, SPU and XA, plus a mute toggle.
// Every change is applied to the running audio at once and marked for saving.
public static class AudioPage
{
    public static void Register()
    {
        SettingsPages.Page(SettingsPages.Audio, "settings.audio", 10)
            .WithIcon("\uF028")
            .Add("volume", DrawVolume, order: 0)
            .Add("mute", DrawMute, order: 100);
    }

    // Pushes the configured levels to the host audio output and, when present,
    // to the SPU's voice and XA gains.
    public static void Apply()
    {
        AudioSettings audio = Settings.System.Audio;
        // Mute acts only through this value, so the SPU and XA gains below carry their stored
        // levels whether muted or not.
        ZalriVel.Runtime.Host.Audio.SetMasterVolume(audio.EffectiveMaster);
        Spu? spu = ZalriVel.Runtime.Runtime.Spu;
        // With no SPU running, only the host master volume changes; the voice and XA gains are set
        // the next time this runs with an SPU present.
        if (spu is null)
        {
            return;
        }
        spu.VoiceGain = audio.Spu;
        spu.XaGain = audio.Xa;
    }

    private static void DrawVolume()
    {
        AudioSettings audio = Settings.System.Audio;
        Volume("settings.audio.master", null, audio.Master, v => audio.Master = v);
        Volume("settings.audio.spu", "settings.audio.spu_hint", audio.Spu, v => audio.Spu = v);
        Volume("settings.audio.xa", "settings.audio.xa_hint", audio.Xa, v => audio.Xa = v);
    }

    // Mute feeds the effective master, so the stored master level is untouched.
    private static void DrawMute()
    {
        AudioSettings audio = Settings.System.Audio;
        bool muted = audio.Muted;
        if (Ui.Toggle(Localization.T("settings.audio.mute"), ref muted))
        {
            audio.Muted = muted;
            Changed();
        }
    }

    private static void Volume(string labelKey, string? hintKey, float current, Action<float> set)
    {
        // A local copy means the setter runs only when the slider reports a change.
        float value = current;
        if (Ui.Slider(Localization.T(labelKey), ref value, 0f, 1f, "%.2f",
                hintKey is null ? null : Localization.T(hintKey)))
        {
            set(Math.Clamp(value, 0f, 1f));
            Changed();
        }
    }

    private static void Changed()
    {
        Apply();
        Settings.MarkDirty();
    }
}
