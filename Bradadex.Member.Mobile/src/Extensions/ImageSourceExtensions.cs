using System.IO;
#if ANDROID
using Android.Graphics;
using Android.Graphics.Drawables;
#endif
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using Exception = System.Exception;
using IImage = Microsoft.Maui.Graphics.IImage;

namespace Bradadex.Member.Mobile.Extensions;

public static class ImageSourceExtensions
{
    /// <summary>
    /// Serializes all loads, so only one image loads at a time, even for different sources.
    /// </summary>
    private static readonly SemaphoreSlim SyncCache = new(1);
    /// <summary>
    /// Keys are the source's string form, so different source objects with equal text share one
    /// entry.
    /// </summary>
    private static readonly Dictionary<string, Task<IImage?>?> ImageCache = new();
    private static readonly Task<IImage?>? CompletedTask = Task.FromResult<IImage?>(default);

    private static async Task<IImage?> LoadImageFromPlatformAsync(
        ImageSource? imageSource,
        IMauiContext mauiContext)
    {
        try
        {
#if ANDROID
            var drawableTask = new TaskCompletionSource<IImageSourceServiceResult<Drawable>?>();
            // The platform loader reports through a callback, which is turned into an awaitable
            // task.
            imageSource!.LoadImage(mauiContext, result =>
            {
                drawableTask.TrySetResult(result);
            });

            var result = await drawableTask.Task;
            // Only bitmap drawables are converted; any other result gives null.
            if (result?.Value is BitmapDrawable drawable &&
                drawable.Bitmap is not null &&
                Bitmap.CompressFormat.Png is Bitmap.CompressFormat compressFormat)
            {
                using var bmpStream = new MemoryStream();
                if (!await drawable.Bitmap.CompressAsync(compressFormat, 100, bmpStream))
                {
                    return null;
                }

                // Rewinds the stream after compression so the image is read from its start.
                bmpStream.Seek(0, SeekOrigin.Begin);
                return PlatformImage.FromStream(bmpStream);
            }
#endif

            return null;
        }
        catch (Exception)
        {
            // Any failure becomes null, so a failed load is cached as null and is not retried.
            return null;
        }
    }

    /// <summary>
    /// Load <see cref="IImage"/> from <see cref="ImageSource"/>.
    /// </summary>
    /// <param name="imageSource">Image source to load image from.</param>
    /// <param name="mauiContext"><see cref="IMauiContext"/> to load image with.</param>
    /// <returns>Task that represents result with found/not found <see cref="IImage"/>.</returns>
    public static async Task<IImage?> LoadImageAsync(
        this ImageSource imageSource,
        IMauiContext mauiContext)
    {
        if (imageSource is null ||
            mauiContext is null)
        {
            return null;
        }

        var syncTaken = false;
        try
        {
            await SyncCache.WaitAsync();
            syncTaken = true;

            // Images will be newly created any time during extension flow.
            // We can't use reference equality for caching-completed images.
            if (imageSource is StreamImageSource)
            {
                return await LoadImageFromPlatformAsync(imageSource, mauiContext);
            }

            var imageSourceString = imageSource.ToString() ?? string.Empty;

            if (ImageCache.TryGetValue(imageSourceString, out var cacheValue))
            {
                var image = await cacheValue;
                return image;
            }

            var newTask = LoadImageFromPlatformAsync(imageSource, mauiContext);
            // The task is cached before it is awaited, so later callers for the same key await the
            // same load.
            ImageCache.Add(imageSourceString, newTask);

            var newImage = await newTask;
            return newImage;
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            if (syncTaken)
            {
                SyncCache.Release();
            }
        }
    }
}
