// Stand-in for the console's memory cards: each card is a 128 KB image file (the settings name it, or card_a.mcd / card_b.mcd beside the settings file).
using System.Text;
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// One memory card image: 16 blocks of 8 KB, block 0 holding the header and the directory (one
/// 128-byte frame per data block: state, size, next block, name, checksum), blocks 1..15 the files.
/// Every operation reads the image file and every change writes it back.
/// </summary>
public sealed class MemoryCard
{
    public const int Size = 128 * 1024;
    public const int BlockSize = 8192;
    public const int FrameSize = 128;
    private const uint StateFirst = 0x51, StateMiddle = 0x52, StateLast = 0x53, StateFree = 0xA0;

    public string Path { get; }
    public bool Enabled { get; }

    private MemoryCard(string path, bool enabled)
    {
        Path = path;
        Enabled = enabled;
    }

    /// <summary>The card in port 0 (A) or 1 (B), as the settings describe it. A channel number (0x00, 0x10) also works.</summary>
    public static MemoryCard Port(int port)
    {
        bool b = (port & 0x11) != 0;
        MemoryCardSettings s = b ? Settings.System.CardB : Settings.System.CardA;
        return new MemoryCard(s.Path is { Length: > 0 } path ? path : System.IO.Path.Combine(Settings.Folder, b ? "card_b.mcd" : "card_a.mcd"), s.Enabled);
    }

    /// <summary>The image; a card whose file is missing is a fresh formatted one, written out now.</summary>
    public byte[] Load()
    {
        if (File.Exists(Path))
        {
            byte[] data = File.ReadAllBytes(Path);
            if (data.Length != Size) Array.Resize(ref data, Size);
            return data;
        }
        byte[] fresh = Formatted();
        Save(fresh);
        return fresh;
    }

    public void Save(byte[] image)
    {
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path))!);
        File.WriteAllBytes(Path, image);
    }

    public bool IsFormatted() => IsFormatted(Load());

    private static bool IsFormatted(byte[] image) => image[0] == (byte)'M' && image[1] == (byte)'C';

    public void Format() => Save(Formatted());

    private static byte[] Formatted()
    {
        var image = new byte[Size];
        image[0] = (byte)'M';
        image[1] = (byte)'C';
        Checksum(image, 0);
        for (int f = 1; f < 16; f++)
        {
            WriteU32(image, f * FrameSize, StateFree);
            WriteU16(image, f * FrameSize + 8, 0xFFFF);
            Checksum(image, f);
        }
        // The broken-sector list: no sector is replaced.
        for (int f = 16; f < 36; f++)
        {
            WriteU32(image, f * FrameSize, 0xFFFF_FFFF);
            WriteU16(image, f * FrameSize + 8, 0xFFFF);
            Checksum(image, f);
        }
        return image;
    }

    public readonly record struct Entry(string Name, int Size, int FirstBlock);

    /// <summary>The files, in directory order.</summary>
    public List<Entry> Files() => Files(Load());

    private static List<Entry> Files(byte[] image)
    {
        var list = new List<Entry>();
        if (!IsFormatted(image)) return list;
        for (int b = 1; b < 16; b++)
        {
            int at = b * FrameSize;
            if (ReadU32(image, at) != StateFirst) continue;
            int end = Array.IndexOf(image, (byte)0, at + 10, 21);
            string name = Encoding.ASCII.GetString(image, at + 10, (end < 0 ? at + 31 : end) - (at + 10));
            list.Add(new Entry(name, (int)ReadU32(image, at + 4), b));
        }
        return list;
    }

    public Entry? Find(string name) => Find(Load(), name);

    private static Entry? Find(byte[] image, string name)
    {
        foreach (Entry e in Files(image))
            if (e.Name == name) return e;
        return null;
    }

    /// <summary>The data blocks of a file, in order.</summary>
    private static List<int> Chain(byte[] image, int first)
    {
        var blocks = new List<int>();
        for (int b = first; b >= 1 && b < 16 && blocks.Count < 15; )
        {
            blocks.Add(b);
            int next = ReadU16(image, b * FrameSize + 8);
            b = next == 0xFFFF ? -1 : next + 1;
        }
        return blocks;
    }

    public enum Result { Ok, NotFormatted, Exists, Full }

    /// <summary>Creates a file of <paramref name="blocks"/> blocks (zero-filled).</summary>
    public Result Create(string name, int blocks)
    {
        byte[] image = Load();
        if (!IsFormatted(image)) return Result.NotFormatted;
        if (Find(image, name) != null) return Result.Exists;
        var free = new List<int>();
        for (int b = 1; b < 16 && free.Count < blocks; b++)
            if ((ReadU32(image, b * FrameSize) & 0xF0) == StateFree) free.Add(b);
        if (blocks < 1 || free.Count < blocks) return Result.Full;
        for (int i = 0; i < free.Count; i++)
        {
            int b = free[i], at = b * FrameSize;
            Array.Clear(image, at, FrameSize);
            WriteU32(image, at, i == 0 ? StateFirst : i == free.Count - 1 ? StateLast : StateMiddle);
            if (i == 0)
            {
                WriteU32(image, at + 4, (uint)(blocks * BlockSize));
                byte[] n = Encoding.ASCII.GetBytes(name);
                Array.Copy(n, 0, image, at + 10, Math.Min(n.Length, 20));
            }
            WriteU16(image, at + 8, i == free.Count - 1 ? (ushort)0xFFFF : (ushort)(free[i + 1] - 1));
            Checksum(image, b);
            Array.Clear(image, b * BlockSize, BlockSize);
        }
        Save(image);
        return Result.Ok;
    }

    /// <summary>Reads <paramref name="length"/> bytes of a file from <paramref name="offset"/>; null when there is no such file or the range is past its end.</summary>
    public byte[]? Read(string name, int offset, int length)
    {
        byte[] image = Load();
        if (Find(image, name) is not { } e || offset < 0 || length < 0 || offset + length > e.Size) return null;
        List<int> chain = Chain(image, e.FirstBlock);
        var data = new byte[length];
        for (int i = 0; i < length; i++)
        {
            int pos = offset + i;
            data[i] = image[chain[pos / BlockSize] * BlockSize + pos % BlockSize];
        }
        return data;
    }

    /// <summary>Writes bytes into a file at <paramref name="offset"/>; false when there is no such file or the range is past its end.</summary>
    public bool Write(string name, int offset, ReadOnlySpan<byte> data)
    {
        byte[] image = Load();
        if (Find(image, name) is not { } e || offset < 0 || offset + data.Length > e.Size) return false;
        List<int> chain = Chain(image, e.FirstBlock);
        for (int i = 0; i < data.Length; i++)
        {
            int pos = offset + i;
            image[chain[pos / BlockSize] * BlockSize + pos % BlockSize] = data[i];
        }
        Save(image);
        return true;
    }

    /// <summary>Writes one 128-byte frame (sector) of the raw image.</summary>
    public void WriteFrame(int frame, ReadOnlySpan<byte> data)
    {
        byte[] image = Load();
        data[..FrameSize].CopyTo(image.AsSpan(frame * FrameSize));
        Save(image);
    }

    private static void Checksum(byte[] image, int frame)
    {
        byte x = 0;
        for (int i = 0; i < FrameSize - 1; i++) x ^= image[frame * FrameSize + i];
        image[frame * FrameSize + FrameSize - 1] = x;
    }

    private static uint ReadU32(byte[] a, int at) => BitConverter.ToUInt32(a, at);
    private static ushort ReadU16(byte[] a, int at) => BitConverter.ToUInt16(a, at);
    private static void WriteU32(byte[] a, int at, uint v) => BitConverter.TryWriteBytes(a.AsSpan(at), v);
    private static void WriteU16(byte[] a, int at, ushort v) => BitConverter.TryWriteBytes(a.AsSpan(at), v);
}
