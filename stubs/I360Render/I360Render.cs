// Stand-in for the 360-capture renderer: nothing is rendered here, so Capture returns a blank
// (black) PNG placeholder of width x width/2, whatever format was asked for.
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

public static class I360Render
{
    public static byte[] Capture(int width = 1024, bool encodeAsJPEG = true, Camera renderCam = null, bool faceCameraDirection = true)
    {
        int height = width / 2;
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        var header = new MemoryStream();
        WriteInt(header, width); WriteInt(header, height);
        header.Write(new byte[] { 8, 2, 0, 0, 0 });
        Chunk(png, "IHDR", header.ToArray());
        var pixels = new MemoryStream();
        using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true)) z.Write(new byte[(width * 3 + 1) * height]);
        Chunk(png, "IDAT", pixels.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static void WriteInt(Stream s, int v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });

    static void Chunk(Stream s, string type, byte[] data)
    {
        byte[] typed = Encoding.ASCII.GetBytes(type);
        WriteInt(s, data.Length);
        s.Write(typed);
        s.Write(data);
        uint crc = 0xFFFFFFFF;
        foreach (byte b in typed) crc = Crc(crc, b);
        foreach (byte b in data) crc = Crc(crc, b);
        WriteInt(s, (int)~crc);
    }

    static uint Crc(uint crc, byte b)
    {
        crc ^= b;
        for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        return crc;
    }
}
