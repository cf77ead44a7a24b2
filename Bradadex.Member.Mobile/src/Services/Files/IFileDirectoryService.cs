/*
 * Saves, reads, deletes and opens files in one of three app directories. Reading, deleting and
 * opening each accept either a full path or a file name with a FileDirectory. GetFilePath builds a
 * path from a file name and a directory, and reads return a nullable FileResult.
 */
namespace Bradadex.Member.Mobile.Services.Files;

public enum FileDirectory
{
    CacheDirectory,
    AppDataDirectory,
    DocumentsDirectory
}

public interface IFileDirectoryService
{
    Task<FileResult?> SaveFileAsync(string fileName, byte[] fileData, FileDirectory fileDirectory);
    Task<FileResult?> ReadFileAsync(string filePath);
    Task<FileResult?> ReadFileAsync(string fileName, FileDirectory fileDirectory);

    bool DeleteFile(string filePath);
    bool DeleteFile(string fileName, FileDirectory fileDirectory);
    bool DeleteDirectory(FileDirectory fileDirectory);

    Task OpenFilesAppAsync(string filePath);
    Task OpenFilesAppAsync(string fileName, FileDirectory fileDirectory);
    string GetFilePath(string fileName, FileDirectory fileDirectory);
}
