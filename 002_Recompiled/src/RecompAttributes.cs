namespace Recompiled;

/// <summary>Names the original function a recompiled method was translated from.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class OriginalFunctionAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}

/// <summary>Names the source file and line a recompiled method was translated from.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class SourceFileAttribute(string file, int line) : Attribute
{
    public string File { get; } = file;
    public int Line { get; } = line;
}
