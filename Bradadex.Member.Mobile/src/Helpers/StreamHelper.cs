/*
 * Reads a stream from its current position to the end asynchronously and returns the bytes as a
 * new array.
 */
namespace Bradadex.Member.Mobile.Helpers;

public static class StreamHelper
{
    public static async Task<byte[]> ConvertStreamToByteArray(this Stream stream)
    {
        using MemoryStream memoryStream = new();
        await stream.CopyToAsync(memoryStream);
        return memoryStream.ToArray();
    }
}
