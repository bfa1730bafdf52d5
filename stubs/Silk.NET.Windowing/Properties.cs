// Stand-in for Silk.NET.Windowing: lets the input stand-in reach the GLFW window, and the runtime's input poll the joysticks before there is one.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Silk.NET.Input")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ZalriVel.Runtime")]
