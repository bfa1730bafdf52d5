// Placeholder surface: the disc stand-in fills this in.
namespace ZalriVel.Runtime.Cdrom;
public sealed class DiscFs : IDisposable
{
    public static DiscFs Open(string path) => throw new NotImplementedException();
    public bool FileExists(string name) => false;
    public void Dispose() { }
}
public sealed class CdController
{
    public CdController(DiscFs fs, Memory.IMemory m) { }
    public void LoadToMemory(string fileName, uint address, int sectorSize, int length) { }
    public void ReadSectors(int lba, uint address, int length) { }
}
