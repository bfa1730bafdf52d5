// Stand-in for the host runtime's interface contract: what the host calls on the user interface it loads.
namespace ZalriVel.Runtime.Host;

public interface IUserInterface
{
    /// <summary>Called once, on the window's thread, before the first frame.</summary>
    void Load(HostContext host);

    void BeginFrame(double delta);
    void Draw();
    void EndFrame();

    /// <summary>Called once when the loop ends.</summary>
    void Close();

    void ShowNotice(string message);

    bool PickingDisc { get; }
    void PickDisc(string missing);

    void ReportCrash(Exception error);

    void BeginModLoading(int total);
    void UpdateModLoading(int current, string name);
    void EndModLoading();

    /// <summary>While true the host holds the boot back.</summary>
    bool BlocksStartup { get; }

    /// <summary>While true the host keeps its loop running after the game has ended.</summary>
    bool BlocksExit { get; }
}
