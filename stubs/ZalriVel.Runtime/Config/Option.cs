// Stand-in for the host runtime's options: typed values kept by key in the settings file.
namespace ZalriVel.Runtime.Config;

/// <summary>A named setting: its value persists in <see cref="Settings"/> and each change is announced.</summary>
public sealed class Option<T>
{
    private T _value;
    private Func<T, T>? _normalize;

    public Option(string key, T defaultValue)
    {
        Key = key;
        Default = defaultValue;
        _value = Settings.TryGetOption(key, out T saved) ? saved : defaultValue;
    }

    public string Key { get; }
    public T Default { get; }

    /// <summary>Raised with the new value after it changes.</summary>
    public event Action<T>? Changed;

    public T Value
    {
        get => _value;
        set
        {
            if (_normalize != null) value = _normalize(value);
            if (EqualityComparer<T>.Default.Equals(_value, value)) return;
            _value = value;
            Settings.SetOption(Key, value);
            Changed?.Invoke(value);
        }
    }

    /// <summary>Passes every value, the saved one included, through <paramref name="normalize"/>.</summary>
    public Option<T> Normalized(Func<T, T> normalize)
    {
        _normalize = normalize;
        _value = normalize(_value);
        return this;
    }

    public static implicit operator T(Option<T> option) => option.Value;
}

/// <summary>Creates options by key.</summary>
public static partial class Options
{
    public static Option<bool> Bool(string key, bool defaultValue) => new(key, defaultValue);
    public static Option<float> Float(string key, float defaultValue) => new(key, defaultValue);
}
