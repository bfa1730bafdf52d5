// Stand-in for the host runtime's audio files: WAV (PCM) and Ogg Vorbis in, WAV out.
using System.Buffers.Binary;
using System.Text;

namespace ZalriVel.Runtime.Assets;

/// <summary>Decoded audio: interleaved 16-bit samples.</summary>
public sealed class AudioClip
{
    public short[] Pcm = [];
    public int Channels;
    public int Rate;

    /// <summary>Decodes a .wav (8-, 16-bit PCM or 32-bit float) or .ogg file's bytes.</summary>
    public static AudioClip Decode(string file, byte[] bytes)
    {
        if (Path.GetExtension(file).Equals(".ogg", StringComparison.OrdinalIgnoreCase)) return DecodeOgg(bytes);
        if (bytes.Length < 12 || Encoding.ASCII.GetString(bytes, 0, 4) != "RIFF" || Encoding.ASCII.GetString(bytes, 8, 4) != "WAVE")
            throw new InvalidDataException("not a WAV file");
        int format = 0, channels = 0, rate = 0, bits = 0;
        for (int p = 12; p + 8 <= bytes.Length;)
        {
            string id = Encoding.ASCII.GetString(bytes, p, 4);
            int size = (int)Math.Min(BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(p + 4)), (uint)(bytes.Length - p - 8));
            var body = bytes.AsSpan(p + 8, size);
            if (id == "fmt ")
            {
                format = BinaryPrimitives.ReadUInt16LittleEndian(body);
                channels = BinaryPrimitives.ReadUInt16LittleEndian(body[2..]);
                rate = BinaryPrimitives.ReadInt32LittleEndian(body[4..]);
                bits = BinaryPrimitives.ReadUInt16LittleEndian(body[14..]);
                if (format == 0xFFFE && size >= 26) format = BinaryPrimitives.ReadUInt16LittleEndian(body[24..]);
            }
            else if (id == "data")
            {
                if (channels == 0) throw new InvalidDataException("WAV data before its format");
                return new AudioClip { Pcm = Samples(body, format, bits), Channels = channels, Rate = rate };
            }
            p += 8 + size + (size & 1);
        }
        throw new InvalidDataException("WAV file without data");
    }

    private static short[] Samples(ReadOnlySpan<byte> data, int format, int bits)
    {
        switch (format, bits)
        {
            case (1, 16):
                var s16 = new short[data.Length / 2];
                for (int i = 0; i < s16.Length; i++) s16[i] = BinaryPrimitives.ReadInt16LittleEndian(data[(i * 2)..]);
                return s16;
            case (1, 8):
                var s8 = new short[data.Length];
                for (int i = 0; i < s8.Length; i++) s8[i] = (short)((data[i] - 128) << 8);
                return s8;
            case (3, 32):
                var f = new short[data.Length / 4];
                for (int i = 0; i < f.Length; i++)
                    f[i] = (short)Math.Clamp(BinaryPrimitives.ReadSingleLittleEndian(data[(i * 4)..]) * 32767f, -32768f, 32767f);
                return f;
            default:
                throw new InvalidDataException($"WAV format {format} with {bits}-bit samples is not supported");
        }
    }

    private static AudioClip DecodeOgg(byte[] bytes)
    {
        using var reader = new NVorbis.VorbisReader(new MemoryStream(bytes), true);
        var pcm = new List<short>();
        var buffer = new float[4096];
        int n;
        while ((n = reader.ReadSamples(buffer, 0, buffer.Length)) > 0)
            for (int i = 0; i < n; i++) pcm.Add((short)Math.Clamp(buffer[i] * 32767f, -32768f, 32767f));
        return new AudioClip { Pcm = pcm.ToArray(), Channels = reader.Channels, Rate = reader.SampleRate };
    }
}

/// <summary>Writes 16-bit PCM WAV files.</summary>
public static class WavWriter
{
    public static void Write(string path, AudioClip clip)
    {
        int data = clip.Pcm.Length * 2;
        var b = new byte[44 + data];
        Encoding.ASCII.GetBytes("RIFF").CopyTo(b, 0);
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(4), 36 + data);
        Encoding.ASCII.GetBytes("WAVEfmt ").CopyTo(b, 8);
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(16), 16);
        BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(20), 1);
        BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(22), (short)clip.Channels);
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(24), clip.Rate);
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(28), clip.Rate * clip.Channels * 2);
        BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(32), (short)(clip.Channels * 2));
        BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(34), 16);
        Encoding.ASCII.GetBytes("data").CopyTo(b, 36);
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(40), data);
        for (int i = 0; i < clip.Pcm.Length; i++) BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(44 + i * 2), clip.Pcm[i]);
        File.WriteAllBytes(path, b);
    }
}
