using System.Globalization;
#if ANDROID
using Android.Content;
using Android.Provider;
using Android.Webkit;
#endif
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Services.Files;

public class FileDirectoryService
    : IFileDirectoryService
{
    private readonly IFileSystem _fileSystem;
    private readonly ILauncher _launcher;
    private readonly ITestableLogger<FileDirectoryService> _logger;

    public FileDirectoryService(
        IFileSystem fileSystem,
        ILauncher launcher,
        ITestableLogger<FileDirectoryService> logger)
    {
        _fileSystem = fileSystem;
        _launcher = launcher;
        _logger = logger;
    }

    /// <summary>
    /// Writes into the app directory first; Documents saves are also copied to the public Downloads
    /// folder, and a failure there is only logged, so the result still reports success.
    /// </summary>
    public async Task<FileResult> SaveFileAsync(string fileName, byte[] fileData, FileDirectory fileDirectory)
    {
        try
        {
            // Write file to application directory
            string filePath = GetFilePath(fileName, fileDirectory);
            // The target directory may not exist yet on first use, and File.WriteAllBytesAsync
            // does not create folders.
            var directory = new DirectoryInfo(GetDirectoryPath(fileDirectory));
            if (!directory.Exists)
            {
                directory.Create();
            }
            // Overwrites any existing file with the same name.
            await File.WriteAllBytesAsync(filePath, fileData);

            // Write file to public directory if requested
            if (fileDirectory == FileDirectory.DocumentsDirectory)
            {
                await WriteFileToPublicDirectoryAsync(fileName, fileData);
            }

            // Return FileResult
            return new FileResult
            {
                IsSuccessful = true,
                FilePath = filePath,
                FileName = fileName,
                FileExtension = Path.GetExtension(filePath),
                FileData = fileData
            };
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error occurred while saving file to device.");
        }
        // Any exception yields an empty unsuccessful result instead of propagating.
        return new FileResult { IsSuccessful = false };
    }

    public Task<FileResult> ReadFileAsync(string fileName, FileDirectory fileDirectory)
    {
        return ReadFileAsync(GetFilePath(fileName, fileDirectory));
    }

    public async Task<FileResult> ReadFileAsync(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
            {
                var fileResult = new FileResult
                {
                    IsSuccessful = true,
                    FilePath = filePath,
                    FileName = Path.GetFileName(filePath),
                    FileExtension = Path.GetExtension(filePath),
                    FileData = await File.ReadAllBytesAsync(filePath)
                };
                return fileResult;
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error occurred while reading file from device.");
        }
        // A missing file and a read error both return the same unsuccessful result.
        return new FileResult { IsSuccessful = false };
    }

    public bool DeleteFile(string fileName, FileDirectory fileDirectory)
    {
        return DeleteFile(GetFilePath(fileName, fileDirectory));
    }

    public bool DeleteFile(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
                // False means the file was absent or the delete failed; callers cannot tell these
                // apart.
                return true;
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error occurred while deleting file from device.");
        }
        return false;
    }

    public bool DeleteDirectory(FileDirectory fileDirectory)
    {
        try
        {
            var directory = new DirectoryInfo(GetDirectoryPath(fileDirectory));
            if (directory.Exists)
            {
                // Recursive, so all contents go with the directory.
                directory.Delete(true);
                return true;
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error occurred while deleting directory from device.");
        }
        return false;
    }

    public Task OpenFilesAppAsync(string fileName, FileDirectory fileDirectory)
    {
        return OpenFilesAppAsync(GetFilePath(fileName, fileDirectory));
    }

    public Task OpenFilesAppAsync(string filePath)
    {
        // Does nothing for a missing file rather than asking the launcher to open it.
        return File.Exists(filePath) ? _launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(filePath) }) : Task.CompletedTask;
    }

    public string GetFilePath(string fileName, FileDirectory fileDirectory)
    {
        return Path.Combine(GetDirectoryPath(fileDirectory), fileName);
    }

    private string GetDirectoryPath(FileDirectory fileDirectory)
    {
        return fileDirectory switch
        {
            FileDirectory.DocumentsDirectory => System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
            FileDirectory.CacheDirectory => _fileSystem.CacheDirectory,
            FileDirectory.AppDataDirectory => _fileSystem.AppDataDirectory,
            _ => string.Empty,
        };
    }

    private async Task WriteFileToPublicDirectoryAsync(string fileName, byte[] fileData)
    {
        try
        {
#if ANDROID
            // From Android 10 (API 29) files are added to Downloads through MediaStore; older
            // versions write straight to the public folder path.
            if (OperatingSystem.IsAndroidVersionAtLeast(29))
            {
                // Create content values with file name and path
                var fileContent = new ContentValues();
                fileContent.Put(MediaStore.IMediaColumns.DisplayName, fileName);
                fileContent.Put(MediaStore.IMediaColumns.RelativePath, Android.OS.Environment.DirectoryDownloads);

                // Add mime type, if applicable
                var extension = Path.GetExtension(fileName).ToLower(CultureInfo.InvariantCulture).Replace(".", "");
                var mimeType = MimeTypeMap.Singleton?.GetMimeTypeFromExtension(extension);
                // Without a known type the MIME column is left for the system to decide.
                if (!string.IsNullOrWhiteSpace(mimeType))
                {
                    fileContent.Put(MediaStore.IMediaColumns.MimeType, mimeType);
                }

                // Get download uri from content value
                var uri = Platform.AppContext.ContentResolver?.Insert(MediaStore.Downloads.ExternalContentUri, fileContent);

                // Write file to public directory
                if (uri is not null)
                {
                    using var stream = Platform.AppContext.ContentResolver?.OpenOutputStream(uri);
                    // A null resolver or stream leaves the inserted entry without data and raises
                    // no error.
                    stream?.Write(fileData);
                }
            }
            else
            {
                await File.WriteAllBytesAsync(Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads)?.AbsolutePath ?? string.Empty, fileName), fileData);
            }
#endif
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error occurred while writing file to public directory.");
        }
    }
}
