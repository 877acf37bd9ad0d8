/*
 * Compresses a string into Base64 text and restores it. The text is turned into UTF-8 bytes and
 * gzipped. A 4-byte count of the uncompressed bytes is put in front, and the result is
 * Base64-encoded. Decompress expects exactly that layout and uses the count to size its output
 * buffer.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
/// <summary>
/// Helper class to compress a string
/// </summary>
public static class StringCompressor
{
    public static string Compress(string text)
    {
        byte[] byteArray = Encoding.UTF8.GetBytes(text);
        MemoryStream ms = new MemoryStream();
        // leaveOpen is true so the memory stream survives disposal of the gzip stream, and
        // disposing flushes the gzip footer before the bytes are read back.
        using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress, true))
        {
            gzip.Write(byteArray, 0, byteArray.Length);
        }
        ms.Position = 0;

        byte[] compressedData = new byte[ms.Length];
        ms.Read(compressedData, 0, compressedData.Length);

        byte[] gZipBuffer = new byte[compressedData.Length + 4];
        Buffer.BlockCopy(compressedData, 0, gZipBuffer, 4, compressedData.Length);
        // BitConverter writes in the machine's byte order, and Decompress reads the count with the
        // same order.
        Buffer.BlockCopy(BitConverter.GetBytes(byteArray.Length), 0, gZipBuffer, 0, 4);
        return Convert.ToBase64String(gZipBuffer);
    }

    public static string Decompress(string compressedString)
    {
        byte[] gZipBuffer = Convert.FromBase64String(compressedString);
        using (MemoryStream ms = new MemoryStream())
        {
            // The first four bytes hold the uncompressed length, for example 5 for the text hello.
            int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
            // Only the bytes after the length prefix are copied, so the stream starts at the gzip
            // header.
            ms.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

            byte[] buffer = new byte[dataLength];

            ms.Position = 0;
            using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
            {
                gzip.Read(buffer, 0, buffer.Length);
            }

            return Encoding.UTF8.GetString(buffer);
        }
    }
}
