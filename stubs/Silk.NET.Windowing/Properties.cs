// Stand-in for Silk.NET.Windowing: lets the input stand-in reach the GLFW window.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Silk.NET.Input")]
