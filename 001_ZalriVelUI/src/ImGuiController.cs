/*
 * Runs Dear ImGui on a Silk.NET window and draws its output with OpenGL 3.3. The constructor
 * creates the ImGui context, the shader program, the vertex buffers and the font texture, and
 * hooks the first keyboard and the first mouse into ImGui's IO, clipboard included. Each frame the
 * host calls Update, which feeds the display size, time step, mouse state and gamepad presence and
 * starts ImGui's frame, then builds its windows, then calls Render to end the frame and replay
 * ImGui's draw lists. Update, Render and each input handler make this controller's context current
 * first. Dispose unhooks the events and deletes the GL objects and the context.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using ImGuiNET;
using Silk.NET.Input;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace ZalriVel.UI;

/// <summary>
/// Dear ImGui on the host's window: feeds it the window's size and input each frame and draws
/// what it built with OpenGL 3.3.
/// </summary>
public sealed class ImGuiController : IDisposable
{
    /// <summary>
    /// The attribute locations 0 to 2 must match the VertexAttribPointer calls in
    /// CreateDeviceObjects; position is turned into clip space by ProjMtx, while UV and colour pass
    /// through unchanged.
    /// </summary>
    private const string VertexSource = """
        #version 330 core
        layout (location = 0) in vec2 Position;
        layout (location = 1) in vec2 UV;
        layout (location = 2) in vec4 Color;
        uniform mat4 ProjMtx;
        out vec2 Frag_UV;
        out vec4 Frag_Color;
        void main()
        {
            Frag_UV = UV;
            Frag_Color = Color;
            gl_Position = ProjMtx * vec4(Position.xy, 0, 1);
        }
        """;

    /// <summary>
    /// The vertex colour is multiplied by the bound texture's sample, so with the font atlas bound
    /// a glyph's alpha masks the colour.
    /// </summary>
    private const string FragmentSource = """
        #version 330 core
        in vec2 Frag_UV;
        in vec4 Frag_Color;
        uniform sampler2D Texture;
        layout (location = 0) out vec4 Out_Color;
        void main()
        {
            Out_Color = Frag_Color * texture(Texture, Frag_UV.st);
        }
        """;

    private readonly GL _gl;
    private readonly IWindow _window;
    private readonly IInputContext _input;
    private readonly IKeyboard? _keyboard;
    private readonly IMouse? _mouse;
    /// <summary>
    /// Set back to zero by Dispose, so a second Dispose skips DestroyContext.
    /// </summary>
    private IntPtr _context;
    /// <summary>
    /// These are GL object names, zero until created; RebuildFontTexture deletes and replaces
    /// _fontTexture.
    /// </summary>
    private uint _program, _vao, _vbo, _ebo, _fontTexture;
    private int _projLocation, _textureLocation;
    // ImGui keeps only the function pointers: these keep the delegates alive.
    private readonly GetClipboardFn? _getClipboard;
    private readonly SetClipboardFn? _setClipboard;
    /// <summary>
    /// Unmanaged UTF-8 copy of the last clipboard text handed to ImGui, replaced on each read and
    /// freed in Dispose; while it is still zero, freeing it does nothing.
    /// </summary>
    private IntPtr _clipboard;

    /// <summary>
    /// Both callback types are Cdecl so they match the native function pointers ImGui calls.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate IntPtr GetClipboardFn(IntPtr userData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void SetClipboardFn(IntPtr userData, IntPtr text);

    /// <summary>
    /// onConfigureIO runs after the context exists but before the font texture is built, so fonts
    /// it adds to the atlas are in the first texture.
    /// </summary>
    public ImGuiController(GL gl, IWindow window, IInputContext input, Action? onConfigureIO = null)
    {
        _gl = gl;
        _window = window;
        _input = input;
        _context = ImGui.CreateContext();
        ImGui.SetCurrentContext(_context);

        var io = ImGui.GetIO();
        // This flag tells ImGui that the renderer honours VtxOffset, which DrawElementsBaseVertex
        // does below, so a draw list may hold more vertices than 16-bit indices can reach.
        io.BackendFlags |= ImGuiBackendFlags.RendererHasVtxOffset;
        onConfigureIO?.Invoke();

        CreateDeviceObjects();
        RebuildFontTexture();

        _keyboard = input.Keyboards.FirstOrDefault();
        if (_keyboard != null)
        {
            _keyboard.KeyDown += OnKeyDown;
            _keyboard.KeyUp += OnKeyUp;
            _keyboard.KeyChar += OnKeyChar;
            // ImGui's copy and paste go through the window's clipboard; the text it reads stays until the next read.
            var keyboard = _keyboard;
            // Each read frees the previous buffer before returning a new one, so the pointer ImGui
            // received stays valid until its next read.
            _getClipboard = _ =>
            {
                Marshal.FreeCoTaskMem(_clipboard);
                return _clipboard = Marshal.StringToCoTaskMemUTF8(keyboard.ClipboardText);
            };
            // A null pointer converts to null and is stored as an empty string.
            _setClipboard = (_, text) => keyboard.ClipboardText = Marshal.PtrToStringUTF8(text) ?? "";
            io.GetClipboardTextFn = Marshal.GetFunctionPointerForDelegate(_getClipboard);
            io.SetClipboardTextFn = Marshal.GetFunctionPointerForDelegate(_setClipboard);
        }
        _mouse = input.Mice.FirstOrDefault();
        if (_mouse != null)
            _mouse.Scroll += OnScroll;
    }

    /// <summary>Feeds the frame's size, time and input to ImGui and starts its frame.</summary>
    public void Update(float delta)
    {
        ImGui.SetCurrentContext(_context);
        var io = ImGui.GetIO();
        // The window size is in window units and the framebuffer size is in pixels; their ratio
        // becomes the framebuffer scale, so a 1280x720 window with a 2560x1440 framebuffer gives a
        // scale of 2 on each axis.
        var size = _window.Size;
        var framebuffer = _window.FramebufferSize;
        io.DisplaySize = new Vector2(size.X, size.Y);
        // A zero-size (minimised) window would divide by zero, so the previous scale is kept
        // instead.
        if (size.X > 0 && size.Y > 0)
            io.DisplayFramebufferScale = new Vector2((float)framebuffer.X / size.X, (float)framebuffer.Y / size.Y);
        // ImGui needs a positive time step, so a zero or negative delta is replaced by one 60th of
        // a second.
        io.DeltaTime = delta > 0 ? delta : 1f / 60f;

        if (_mouse != null)
        {
            // The mouse position and the left, right and middle buttons (ImGui buttons 0, 1 and 2)
            // are polled once a frame; only the wheel arrives through an event.
            io.AddMousePosEvent(_mouse.Position.X, _mouse.Position.Y);
            io.AddMouseButtonEvent(0, _mouse.IsButtonPressed(MouseButton.Left));
            io.AddMouseButtonEvent(1, _mouse.IsButtonPressed(MouseButton.Right));
            io.AddMouseButtonEvent(2, _mouse.IsButtonPressed(MouseButton.Middle));
            // ImGui's cursor from the last frame: None hides the window's.
            var mode = ImGui.GetMouseCursor() == ImGuiMouseCursor.None ? CursorMode.Hidden : CursorMode.Normal;
            if (_mouse.Cursor.CursorMode != mode)
                _mouse.Cursor.CursorMode = mode;
        }

        UpdateGamepad(io);
        ImGui.NewFrame();
    }

    /// <summary>Ends ImGui's frame and draws it over what the window holds.</summary>
    public void Render()
    {
        ImGui.SetCurrentContext(_context);
        ImGui.Render();
        RenderDrawData(ImGui.GetDrawData());
    }

    /// <summary>Builds the font atlas and puts it in a texture; call again after the fonts change.</summary>
    public unsafe void RebuildFontTexture()
    {
        var io = ImGui.GetIO();
        // The returned pixels are RGBA, four bytes each.
        io.Fonts.GetTexDataAsRGBA32(out byte* pixels, out int width, out int height, out _);
        // Deleting the old texture keeps repeated rebuilds from piling up textures.
        if (_fontTexture != 0)
            _gl.DeleteTexture(_fontTexture);
        _fontTexture = _gl.GenTexture();
        _gl.BindTexture(TextureTarget.Texture2D, _fontTexture);
        _gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)GLEnum.Linear);
        _gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)GLEnum.Linear);
        // The pixels are read as tightly packed rows with no padding.
        _gl.PixelStore(PixelStoreParameter.UnpackAlignment, 1);
        _gl.TexImage2D(TextureTarget.Texture2D, 0, InternalFormat.Rgba8, (uint)width, (uint)height, 0,
            PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
        _gl.BindTexture(TextureTarget.Texture2D, 0);
        // Text draw commands carry this id, and RenderDrawData binds it as their texture.
        io.Fonts.SetTexID((IntPtr)_fontTexture);
        // This drops ImGui's CPU copy of the pixels once the GPU texture holds them.
        io.Fonts.ClearTexData();
    }

    private void CreateDeviceObjects()
    {
        uint vertex = Compile(ShaderType.VertexShader, VertexSource);
        uint fragment = Compile(ShaderType.FragmentShader, FragmentSource);
        _program = _gl.CreateProgram();
        _gl.AttachShader(_program, vertex);
        _gl.AttachShader(_program, fragment);
        _gl.LinkProgram(_program);
        // A failed link throws with GL's log; after a successful link the program keeps the
        // compiled code, so the shader objects are detached and deleted.
        _gl.GetProgram(_program, ProgramPropertyARB.LinkStatus, out int linked);
        if (linked == 0)
            throw new InvalidOperationException("The ImGui shader did not link: " + _gl.GetProgramInfoLog(_program));
        _gl.DetachShader(_program, vertex);
        _gl.DetachShader(_program, fragment);
        _gl.DeleteShader(vertex);
        _gl.DeleteShader(fragment);
        // The uniform locations are looked up once here and reused every frame.
        _projLocation = _gl.GetUniformLocation(_program, "ProjMtx");
        _textureLocation = _gl.GetUniformLocation(_program, "Texture");

        _vao = _gl.GenVertexArray();
        _vbo = _gl.GenBuffer();
        _ebo = _gl.GenBuffer();
        _gl.BindVertexArray(_vao);
        _gl.BindBuffer(BufferTargetARB.ArrayBuffer, _vbo);
        _gl.BindBuffer(BufferTargetARB.ElementArrayBuffer, _ebo);
        // ImDrawVert: position (2 floats), uv (2 floats), colour (4 bytes), 20 bytes in all.
        uint stride = 20;
        _gl.EnableVertexAttribArray(0);
        _gl.VertexAttribPointer(0, 2, VertexAttribPointerType.Float, false, stride, 0);
        _gl.EnableVertexAttribArray(1);
        _gl.VertexAttribPointer(1, 2, VertexAttribPointerType.Float, false, stride, 8);
        _gl.EnableVertexAttribArray(2);
        // Normalised bytes map 0 to 255 onto 0.0 to 1.0 for the shader's vec4 colour.
        _gl.VertexAttribPointer(2, 4, VertexAttribPointerType.UnsignedByte, true, stride, 16);
        _gl.BindVertexArray(0);
    }

    /// <summary>
    /// Returns the compiled shader, or throws with the compiler's log; CreateDeviceObjects deletes
    /// the shader after linking.
    /// </summary>
    private uint Compile(ShaderType type, string source)
    {
        uint shader = _gl.CreateShader(type);
        _gl.ShaderSource(shader, source);
        _gl.CompileShader(shader);
        _gl.GetShader(shader, ShaderParameterName.CompileStatus, out int compiled);
        if (compiled == 0)
            throw new InvalidOperationException($"The ImGui {type} did not compile: " + _gl.GetShaderInfoLog(shader));
        return shader;
    }

    private unsafe void RenderDrawData(ImDrawDataPtr data)
    {
        // The target size is in framebuffer pixels; a zero or negative size (minimised window)
        // skips drawing.
        int width = (int)(data.DisplaySize.X * data.FramebufferScale.X);
        int height = (int)(data.DisplaySize.Y * data.FramebufferScale.Y);
        if (width <= 0 || height <= 0)
            return;

        // The GL state is set on every render; colour uses ordinary alpha blending, and the alpha
        // channel blends with One, OneMinusSrcAlpha.
        _gl.Enable(EnableCap.Blend);
        _gl.BlendEquation(BlendEquationModeEXT.FuncAdd);
        _gl.BlendFuncSeparate(BlendingFactor.SrcAlpha, BlendingFactor.OneMinusSrcAlpha, BlendingFactor.One, BlendingFactor.OneMinusSrcAlpha);
        _gl.Disable(EnableCap.CullFace);
        _gl.Disable(EnableCap.DepthTest);
        _gl.Disable(EnableCap.StencilTest);
        _gl.Enable(EnableCap.ScissorTest);
        _gl.PolygonMode(TriangleFace.FrontAndBack, PolygonMode.Fill);
        _gl.Viewport(0, 0, (uint)width, (uint)height);

        // Maps ImGui's display rectangle onto clip space, y down.
        float l = data.DisplayPos.X, r = data.DisplayPos.X + data.DisplaySize.X;
        float t = data.DisplayPos.Y, b = data.DisplayPos.Y + data.DisplaySize.Y;
        Span<float> projection = stackalloc float[]
        {
            2f / (r - l), 0, 0, 0,
            0, 2f / (t - b), 0, 0,
            0, 0, -1, 0,
            (r + l) / (l - r), (t + b) / (b - t), 0, 1,
        };
        _gl.UseProgram(_program);
        // The sampler reads texture unit 0, the unit made active just below.
        _gl.Uniform1(_textureLocation, 0);
        _gl.UniformMatrix4(_projLocation, 1, false, projection);
        _gl.BindVertexArray(_vao);
        _gl.ActiveTexture(TextureUnit.Texture0);

        // Clip rectangles are in display coordinates; subtracting DisplayPos and multiplying by
        // the scale gives pixels, so a clip of (10,20)-(110,70) at scale 2 becomes
        // (20,40)-(220,140).
        var clipOffset = data.DisplayPos;
        var clipScale = data.FramebufferScale;
        for (int n = 0; n < data.CmdListsCount; n++)
        {
            var list = data.CmdListsRange[n];
            _gl.BindBuffer(BufferTargetARB.ArrayBuffer, _vbo);
            // Each list's vertices and indices replace the buffers' contents whole; the indices
            // are read as 16-bit values.
            _gl.BufferData(BufferTargetARB.ArrayBuffer, (nuint)(list.VtxBuffer.Size * sizeof(ImDrawVert)), (void*)list.VtxBuffer.Data, BufferUsageARB.StreamDraw);
            _gl.BindBuffer(BufferTargetARB.ElementArrayBuffer, _ebo);
            _gl.BufferData(BufferTargetARB.ElementArrayBuffer, (nuint)(list.IdxBuffer.Size * sizeof(ushort)), (void*)list.IdxBuffer.Data, BufferUsageARB.StreamDraw);

            for (int i = 0; i < list.CmdBuffer.Size; i++)
            {
                var cmd = list.CmdBuffer[i];
                // Commands that carry a user callback are skipped, not run.
                if (cmd.UserCallback != IntPtr.Zero)
                    continue;
                var min = (new Vector2(cmd.ClipRect.X, cmd.ClipRect.Y) - clipOffset) * clipScale;
                var max = (new Vector2(cmd.ClipRect.Z, cmd.ClipRect.W) - clipOffset) * clipScale;
                // An empty or inverted clip rectangle draws nothing, so it is skipped before the
                // scissor cast to unsigned.
                if (max.X <= min.X || max.Y <= min.Y)
                    continue;
                // OpenGL's scissor box counts up from the bottom.
                _gl.Scissor((int)min.X, (int)(height - max.Y), (uint)(max.X - min.X), (uint)(max.Y - min.Y));
                _gl.BindTexture(TextureTarget.Texture2D, (uint)cmd.TextureId);
                // IdxOffset is turned into a byte offset into the index buffer, and VtxOffset
                // becomes the base vertex added to every index.
                _gl.DrawElementsBaseVertex(PrimitiveType.Triangles, cmd.ElemCount, DrawElementsType.UnsignedShort,
                    (void*)(cmd.IdxOffset * sizeof(ushort)), (int)cmd.VtxOffset);
            }
        }

        // Only the program, the vertex array, scissor and blend are reset afterwards; cull face,
        // depth and stencil tests stay disabled and the viewport stays at the framebuffer size.
        _gl.BindVertexArray(0);
        _gl.UseProgram(0);
        _gl.Disable(EnableCap.ScissorTest);
        _gl.Disable(EnableCap.Blend);
    }

    private void OnKeyDown(IKeyboard keyboard, Key key, int scancode) => OnKey(keyboard, key, true);

    private void OnKeyUp(IKeyboard keyboard, Key key, int scancode) => OnKey(keyboard, key, false);

    /// <summary>
    /// The modifier state is resent from the keyboard's current state before the key itself, so
    /// ImGui sees Ctrl and the others correctly even when their own events were missed.
    /// </summary>
    private void OnKey(IKeyboard keyboard, Key key, bool down)
    {
        ImGui.SetCurrentContext(_context);
        var io = ImGui.GetIO();
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Ctrl, keyboard.IsKeyPressed(Key.ControlLeft) || keyboard.IsKeyPressed(Key.ControlRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Shift, keyboard.IsKeyPressed(Key.ShiftLeft) || keyboard.IsKeyPressed(Key.ShiftRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Alt, keyboard.IsKeyPressed(Key.AltLeft) || keyboard.IsKeyPressed(Key.AltRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Super, keyboard.IsKeyPressed(Key.SuperLeft) || keyboard.IsKeyPressed(Key.SuperRight));
        // Keys with no mapping come back as None and are dropped.
        var imguiKey = ToImGuiKey(key);
        if (imguiKey != ImGuiKey.None)
            io.AddKeyEvent(imguiKey, down);
    }

    /// <summary>
    /// Characters arrive as UTF-16 units; AddInputCharacterUTF16 pairs up surrogate halves sent in
    /// separate calls.
    /// </summary>
    private void OnKeyChar(IKeyboard keyboard, char c)
    {
        ImGui.SetCurrentContext(_context);
        ImGui.GetIO().AddInputCharacterUTF16(c);
    }

    private void OnScroll(IMouse mouse, ScrollWheel wheel)
    {
        ImGui.SetCurrentContext(_context);
        // Both wheel axes are passed on, so horizontal scrolling works as well as vertical.
        ImGui.GetIO().AddMouseWheelEvent(wheel.X, wheel.Y);
    }

    /// <summary>Tells ImGui whether a gamepad is there; the big-picture shell feeds its keys (PadFeed), once a frame.</summary>
    private void UpdateGamepad(ImGuiIOPtr io)
    {
        // Only the first gamepad is checked, and only the HasGamepad flag is set here; no pad
        // buttons are fed.
        var pad = _input.Gamepads.FirstOrDefault();
        if (pad == null)
        {
            io.BackendFlags &= ~ImGuiBackendFlags.HasGamepad;
            return;
        }
        io.BackendFlags |= ImGuiBackendFlags.HasGamepad;
    }

    /// <summary>
    /// The ranges rely on both enums being contiguous: Key.C is Key.A plus 2, so it becomes
    /// ImGuiKey.A plus 2, which is ImGuiKey.C.
    /// </summary>
    private static ImGuiKey ToImGuiKey(Key key) => key switch
    {
        >= Key.A and <= Key.Z => ImGuiKey.A + (key - Key.A),
        >= Key.Number0 and <= Key.Number9 => ImGuiKey._0 + (key - Key.Number0),
        >= Key.F1 and <= Key.F12 => ImGuiKey.F1 + (key - Key.F1),
        >= Key.Keypad0 and <= Key.Keypad9 => ImGuiKey.Keypad0 + (key - Key.Keypad0),
        Key.Tab => ImGuiKey.Tab,
        Key.Left => ImGuiKey.LeftArrow,
        Key.Right => ImGuiKey.RightArrow,
        Key.Up => ImGuiKey.UpArrow,
        Key.Down => ImGuiKey.DownArrow,
        Key.PageUp => ImGuiKey.PageUp,
        Key.PageDown => ImGuiKey.PageDown,
        Key.Home => ImGuiKey.Home,
        Key.End => ImGuiKey.End,
        Key.Insert => ImGuiKey.Insert,
        Key.Delete => ImGuiKey.Delete,
        Key.Backspace => ImGuiKey.Backspace,
        Key.Space => ImGuiKey.Space,
        Key.Enter => ImGuiKey.Enter,
        Key.Escape => ImGuiKey.Escape,
        Key.Apostrophe => ImGuiKey.Apostrophe,
        Key.Comma => ImGuiKey.Comma,
        Key.Minus => ImGuiKey.Minus,
        Key.Period => ImGuiKey.Period,
        Key.Slash => ImGuiKey.Slash,
        Key.Semicolon => ImGuiKey.Semicolon,
        Key.Equal => ImGuiKey.Equal,
        Key.LeftBracket => ImGuiKey.LeftBracket,
        Key.BackSlash => ImGuiKey.Backslash,
        Key.RightBracket => ImGuiKey.RightBracket,
        Key.GraveAccent => ImGuiKey.GraveAccent,
        Key.CapsLock => ImGuiKey.CapsLock,
        Key.ScrollLock => ImGuiKey.ScrollLock,
        Key.NumLock => ImGuiKey.NumLock,
        Key.PrintScreen => ImGuiKey.PrintScreen,
        Key.Pause => ImGuiKey.Pause,
        Key.KeypadDecimal => ImGuiKey.KeypadDecimal,
        Key.KeypadDivide => ImGuiKey.KeypadDivide,
        Key.KeypadMultiply => ImGuiKey.KeypadMultiply,
        Key.KeypadSubtract => ImGuiKey.KeypadSubtract,
        Key.KeypadAdd => ImGuiKey.KeypadAdd,
        Key.KeypadEnter => ImGuiKey.KeypadEnter,
        Key.KeypadEqual => ImGuiKey.KeypadEqual,
        Key.ShiftLeft => ImGuiKey.LeftShift,
        Key.ControlLeft => ImGuiKey.LeftCtrl,
        Key.AltLeft => ImGuiKey.LeftAlt,
        Key.SuperLeft => ImGuiKey.LeftSuper,
        Key.ShiftRight => ImGuiKey.RightShift,
        Key.ControlRight => ImGuiKey.RightCtrl,
        Key.AltRight => ImGuiKey.RightAlt,
        Key.SuperRight => ImGuiKey.RightSuper,
        Key.Menu => ImGuiKey.Menu,
        _ => ImGuiKey.None,
    };

    /// <summary>
    /// The events are unhooked first so no handler runs against a destroyed context.
    /// </summary>
    public void Dispose()
    {
        if (_keyboard != null)
        {
            _keyboard.KeyDown -= OnKeyDown;
            _keyboard.KeyUp -= OnKeyUp;
            _keyboard.KeyChar -= OnKeyChar;
        }
        if (_mouse != null)
            _mouse.Scroll -= OnScroll;
        _gl.DeleteBuffer(_vbo);
        _gl.DeleteBuffer(_ebo);
        _gl.DeleteVertexArray(_vao);
        _gl.DeleteProgram(_program);
        _gl.DeleteTexture(_fontTexture);
        if (_context != IntPtr.Zero)
        {
            ImGui.DestroyContext(_context);
            _context = IntPtr.Zero;
            // The clipboard buffer is freed only inside this branch, so a second Dispose does not
            // free it twice.
            Marshal.FreeCoTaskMem(_clipboard);
        }
    }
}
