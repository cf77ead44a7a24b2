/*
 * Checks picked files against a size limit in megabytes and a fixed list of allowed extensions,
 * both as extension methods.
 */
using System.Globalization;

namespace Bradadex.Member.Mobile.Helpers;

public static class FileValidationHelper
{
    public static bool HasExceededLimit(this byte[] byteArray, float limit = 10)
    {
        // Bytes are divided by 1024 twice, so with the default limit of 10, 10,485,760 bytes
        // passes and one byte more fails.
        return (byteArray.Length / 1024f) / 1024f > limit;
    }

    public static List<string> AcceptableFileTypes => new()
    {
        "pdf",
        "doc",
        "docx",
        "bmp",
        "tif",
        "gif",
        "png",
        "jpg",
        "jpeg",
        "heif"
    };

    public static bool IsAcceptableFileType(this FileResult? file)
    {
        if (file == null) return false;

        // Not every photo has a file extension.
        string? fileExtension = file.FileName.Split('.').LastOrDefault();

        // A name with no dot yields the whole name as its extension, which matches only if it
        // equals an allowed type; case is ignored, so "IMG.JPG" passes.
        return AcceptableFileTypes.Any(x => x.ToLower(CultureInfo.InvariantCulture).Equals(fileExtension?.ToLower(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase));
    }
}
