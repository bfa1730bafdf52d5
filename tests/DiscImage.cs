using System.Text;

namespace Tests;

/// <summary>
/// Writes a small disc image for tests: a .cue sheet and a .bin of raw 2352-byte mode 2 sectors
/// holding an ISO 9660 volume (descriptor at sector 16, root directory at 18) with the given files in
/// its root, and optionally raw user data placed at given LBAs (e.g. overlay sectors).
/// </summary>
public static class DiscImage
{
    private const int Sector = 2048;

    /// <summary>Writes disc.bin and disc.cue into <paramref name="folder"/>; returns the cue sheet's path.</summary>
    public static string Write(string folder, IReadOnlyDictionary<string, byte[]> files,
        IReadOnlyDictionary<int, byte[]>? rawSectorsAtLba = null)
    {
        var user = new Dictionary<int, byte[]>();
        void Put(int lba, byte[] data)
        {
            for (int i = 0; i * Sector < Math.Max(1, data.Length); i++)
            {
                var s = new byte[Sector];
                Array.Copy(data, i * Sector, s, 0, Math.Min(Sector, data.Length - i * Sector));
                user[lba + i] = s;
            }
        }
        static int Sectors(int bytes) => Math.Max(1, (bytes + Sector - 1) / Sector);

        var raw = rawSectorsAtLba ?? new Dictionary<int, byte[]>();
        bool Free(int lba, int count) => raw.All(r => lba + count <= r.Key || lba >= r.Key + Sectors(r.Value.Length));

        // Files go after the root directory, clear of the raw ranges.
        var placed = new List<(string Name, int Lba, int Size)>();
        int next = 19;
        foreach (var (name, data) in files)
        {
            while (!Free(next, Sectors(data.Length))) next++;
            placed.Add((name, next, data.Length));
            Put(next, data);
            next += Sectors(data.Length);
        }
        foreach (var (lba, data) in raw) Put(lba, data);
        int total = Math.Max(next, user.Count == 0 ? 19 : user.Keys.Max() + 1);

        // Root directory: ".", "..", then the files.
        var dir = new MemoryStream();
        dir.Write(Record([0], 18, Sector, directory: true));
        dir.Write(Record([1], 18, Sector, directory: true));
        foreach (var (name, lba, size) in placed) dir.Write(Record(Encoding.ASCII.GetBytes(name + ";1"), lba, size, directory: false));
        Put(18, dir.ToArray());

        var pvd = new byte[Sector];
        pvd[0] = 1;
        Encoding.ASCII.GetBytes("CD001").CopyTo(pvd, 1);
        pvd[6] = 1;
        Both32(pvd, 80, total);
        Both16(pvd, 120, 1);
        Both16(pvd, 124, 1);
        Both16(pvd, 128, Sector);
        Record([0], 18, Sector, directory: true).CopyTo(pvd, 156);
        Put(16, pvd);
        var end = new byte[Sector];
        end[0] = 255;
        Encoding.ASCII.GetBytes("CD001").CopyTo(end, 1);
        end[6] = 1;
        Put(17, end);

        Directory.CreateDirectory(folder);
        string bin = Path.Combine(folder, "disc.bin");
        // Only the sectors that hold something are written: the rest of the file stays sparse, so
        // overlay sectors far into the disc cost no space.
        using (var f = File.Create(bin))
        {
            f.SetLength((long)total * 2352);
            foreach (var (lba, data) in user)
            {
                f.Position = (long)lba * 2352;
                f.Write(RawSector(lba, data));
            }
        }
        string cue = Path.Combine(folder, "disc.cue");
        File.WriteAllText(cue, "FILE \"disc.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
        return cue;
    }

    private static byte[] Record(byte[] name, int lba, int size, bool directory)
    {
        int len = 33 + name.Length + (name.Length % 2 == 0 ? 1 : 0);
        var r = new byte[len];
        r[0] = (byte)len;
        Both32(r, 2, lba);
        Both32(r, 10, size);
        r[25] = (byte)(directory ? 2 : 0);
        Both16(r, 28, 1);
        r[32] = (byte)name.Length;
        name.CopyTo(r, 33);
        return r;
    }

    private static byte[] RawSector(int lba, byte[] data)
    {
        var s = new byte[2352];
        for (int i = 1; i < 11; i++) s[i] = 0xFF;
        int abs = lba + 150;
        s[12] = Bcd(abs / 75 / 60);
        s[13] = Bcd(abs / 75 % 60);
        s[14] = Bcd(abs % 75);
        s[15] = 2;
        s[18] = s[22] = 0x08;
        data.CopyTo(s, 24);
        return s;
    }

    private static byte Bcd(int v) => (byte)(v / 10 << 4 | v % 10);

    private static void Both32(byte[] a, int at, int v)
    {
        BitConverter.TryWriteBytes(a.AsSpan(at), v);
        BitConverter.TryWriteBytes(a.AsSpan(at + 4), System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(v));
    }

    private static void Both16(byte[] a, int at, int v)
    {
        BitConverter.TryWriteBytes(a.AsSpan(at), (ushort)v);
        BitConverter.TryWriteBytes(a.AsSpan(at + 2), System.Buffers.Binary.BinaryPrimitives.ReverseEndianness((ushort)v));
    }
}
