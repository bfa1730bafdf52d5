// Stand-in for the host runtime's event bus and the events the game listens to.
namespace ZalriVel.Runtime.Events;

/// <summary>A typed publish and subscribe bus: listeners of an event type run, in the order added, when one is raised.</summary>
public static class Event
{
    private static class Listeners<T>
    {
        public static readonly List<Action<T>> All = new();
    }

    public static void AddListener<T>(Action<T> listener)
    {
        lock (Listeners<T>.All) Listeners<T>.All.Add(listener);
    }

    public static void Raise<T>(T e)
    {
        Action<T>[] list;
        lock (Listeners<T>.All) list = Listeners<T>.All.ToArray();
        foreach (Action<T> l in list) l(e);
    }
}

/// <summary>Raised once the CPU context and memory are set up, before the game's entry point runs.</summary>
public sealed class RuntimeReadyEvent;

/// <summary>Raised at each vertical blank, about 60 times a second.</summary>
public sealed class VSyncEvent;

/// <summary>Raised when an overlay's code is loaded.</summary>
public sealed record OverlayLoadedEvent(string Name);
