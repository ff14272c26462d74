using System.Net.Http.Json;
using System.Security.Cryptography;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Converters;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// Keeps the game's downloadable assets under GameConfig.LocalResourceBasePath/&lt;Category&gt;/&lt;FileName&gt;
/// (Images, Eras, heros, Sounds...), where the image converters and MusicService read them.
/// </summary>
public class ResourceManagerService
{
    private readonly HttpClient _httpClient;

    public ResourceManagerService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// Reads the server's manifest and downloads each file that is missing or whose SHA-256 differs
    /// from the manifest's Hash. Progress runs from 0 to 1. A failed request throws, so the caller's
    /// retry applies.
    /// </summary>
    public async Task SynchronizeResourcesAsync(Func<double, string, Task> progress)
    {
        // The client has no BaseAddress: the manifest and relative item URLs resolve against
        // ServerUrl, the way GameApiClient builds its URLs.
        var baseUri = new Uri(MauiProgram.ServerUrl);
        await progress(0, "در حال بررسی منابع بازی...");
        var manifest = await _httpClient.GetFromJsonAsync<ResourceManifestDto>(new Uri(baseUri, "api/resources/manifest"));
        var items = manifest?.Resources ?? new();

        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            string path = Path.Combine(GameConfig.LocalResourceBasePath, item.Category, item.FileName);
            if (File.Exists(path) && string.Equals(Convert.ToHexString(SHA256.HashData(await File.ReadAllBytesAsync(path))), item.Hash, StringComparison.OrdinalIgnoreCase))
                continue;

            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            await File.WriteAllBytesAsync(path, await _httpClient.GetByteArrayAsync(new Uri(baseUri, item.Url)));
            // Not awaited: the next file need not wait for the progress bar's animation.
            _ = progress((i + 1) / (double)items.Count, $"در حال دریافت منابع بازی ({i + 1}/{items.Count})...");
        }

        // The converters index the folders once; new files are found after the index is rebuilt.
        LocalImageConverter.InvalidateCache();
        await progress(1, "منابع بازی آماده است.");
    }
}
