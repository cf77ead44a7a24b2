/*
 * Carries the outcome of a file operation; its string and byte-array members default to empty
 * rather than null.
 */
namespace Bradadex.Member.Mobile.Services.Files;

public class FileResult
{
    public bool IsSuccessful { get; set; }
    public string FilePath { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string FileExtension { get; set; } = string.Empty;
    public byte[] FileData { get; set; } = [];
}
