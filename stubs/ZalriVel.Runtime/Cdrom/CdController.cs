// Placeholder surface: the disc stand-in fills this in.
namespace ZalriVel.Runtime.Cdrom;
public sealed class DiscFs : IDisposable
{
    public const int RawSectorSize = 2352;
    public static DiscFs Open(string path) => throw new NotImplementedException();
    public bool FileExists(string name) => false;
    public IReadOnlyList<(int Number, int StartLba, int LastLba)> AudioTracks => [];
    public int DataSectorCount => 0;
    public bool ReadRaw(int lba, byte[] raw) => false;
    public string? FileAt(int lba) => null;
    public void Dispose() { }
}
public sealed class CdController
{
    public CdController(DiscFs fs, Memory.IMemory m) { }
    public void LoadToMemory(string fileName, uint address, int sectorSize, int length) { }
    public void ReadSectors(int lba, uint address, int length) { }
}
