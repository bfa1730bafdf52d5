// Stand-in for the host runtime's scene inputs to the shaders.
namespace ZalriVel.Runtime.Hle;

/// <summary>What the shaders are told of the scene being drawn.</summary>
public static class ShaderScene
{
    /// <summary>The height of the scene's water surface, kept as the shader value "SceneWaterLevel".</summary>
    public static void SetWaterLevel(float level) => ShaderData.Set("SceneWaterLevel", level);
}
