using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Dratador.AncientDomination.Converters
{
    /// <summary>
    /// Convert and ConvertStatic follow the same steps over one static cache. A change to one must
    /// be made to the other.
    /// </summary>
    public class LocalImageConverter : IValueConverter
    {
        /// <summary>
        /// Keys are bare file names, case-insensitive. The same name in two folders keeps whichever
        /// was stored last.
        /// </summary>
        private static readonly Dictionary<string, string> _pathCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static bool _cacheInitialized = false;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string fileName = value as string;
            // Chest mode comes from a "chest" parameter or a name containing "chest", and only
            // changes the fallbacks.
            bool isChest =
                (parameter as string)?.Equals("chest", StringComparison.OrdinalIgnoreCase) == true
                || (fileName != null && fileName.Contains("chest", StringComparison.OrdinalIgnoreCase));

            // Handle null or empty filenames (e.g. from SignalR for caravans without images)
            if (string.IsNullOrWhiteSpace(fileName))
            {
                if (isChest)
                {
                    // A blank name in chest mode is treated as a closed chest.
                    fileName = "chest_caravan_tribute_closed.png";
                }
                else
                {
                    return null;
                }
            }

            // If it's already a valid Http URL, return as-is
            if (fileName.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                return fileName;
            }

            EnsureCacheInitialized();

            // Handle absolute file paths from SignalR data transfer or Dictionary serialization
            if (Path.IsPathRooted(fileName))
            {
                string justFileName = Path.GetFileName(fileName);
                if (_pathCache.TryGetValue(justFileName, out string cachedAbsolutePath))
                {
                    return cachedAbsolutePath;
                }

                // If it's not found in the unified cache, check if it is a chest image to use our unified generic fallbacks
                if (isChest)
                {
                    string genericChestName = justFileName.Contains("open", StringComparison.OrdinalIgnoreCase)
                        ? "chest_caravan_tribute_opened.png"
                        : "chest_caravan_tribute_closed.png";

                    if (_pathCache.TryGetValue(genericChestName, out string cachedChestPath))
                    {
                        return cachedChestPath;
                    }
                    // When the fallback is not indexed, the bare name is returned rather than a
                    // path.
                    return genericChestName;
                }

                // Fallback to the absolute path directly
                return fileName;
            }

            // Lookup index directly from in-memory O(1) cache
            if (_pathCache.TryGetValue(fileName, out string cachedPath))
            {
                return cachedPath;
            }

            // Fallback direct file check for files not yet in the cache
            string absolutePath = Path.Combine(FileSystem.AppDataDirectory, fileName);
            if (File.Exists(absolutePath))
            {
                _pathCache[fileName] = absolutePath;
                return absolutePath;
            }

            // Fallback image if missing for chests
            if (isChest)
            {
                // A name containing "open" maps to the opened chest. Anything else maps to the
                // closed one.
                string fallbackFileName = fileName.Contains("open", StringComparison.OrdinalIgnoreCase)
                    ? "chest_caravan_tribute_opened.png"
                    : "chest_caravan_tribute_closed.png";

                if (_pathCache.TryGetValue(fallbackFileName, out string cachedFallbackPath))
                {
                    return cachedFallbackPath;
                }

                return fallbackFileName;
            }

            // Unresolved non-chest names are returned exactly as given.
            return fileName;
        }

        public static string ConvertStatic(string fileName, string parameter = null)
        {
            bool isChest = (parameter != null && parameter.Equals("chest", StringComparison.OrdinalIgnoreCase)) ||
                           (fileName != null && fileName.Contains("chest", StringComparison.OrdinalIgnoreCase));

            if (string.IsNullOrWhiteSpace(fileName))
            {
                if (isChest)
                {
                    fileName = "chest_caravan_tribute_closed.png";
                }
                else
                {
                    return null;
                }
            }

            if (fileName.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                return fileName;
            }

            EnsureCacheInitialized();

            // If file path is absolute, extract just the file name to look up in cache
            if (Path.IsPathRooted(fileName))
            {
                string justFileName = Path.GetFileName(fileName);
                if (_pathCache.TryGetValue(justFileName, out string cachedAbsolutePath))
                {
                    return cachedAbsolutePath;
                }

                // If it's not found in the unified cache, check if it is a chest image to use our unified generic fallbacks
                if (isChest)
                {
                    string genericChestName = justFileName.Contains("open", StringComparison.OrdinalIgnoreCase)
                        ? "chest_caravan_tribute_opened.png"
                        : "chest_caravan_tribute_closed.png";

                    if (_pathCache.TryGetValue(genericChestName, out string cachedChestPath))
                    {
                        return cachedChestPath;
                    }
                    return genericChestName;
                }

                // Fallback to the absolute path directly
                return fileName;
            }

            // Lookup index directly from in-memory O(1) cache
            if (_pathCache.TryGetValue(fileName, out string cachedPath))
            {
                return cachedPath;
            }

            // Fallback direct file check for files not yet in the cache
            string absolutePath = Path.Combine(FileSystem.AppDataDirectory, fileName);
            if (File.Exists(absolutePath))
            {
                _pathCache[fileName] = absolutePath;
                return absolutePath;
            }

            // Fallback image if missing for chests
            if (isChest)
            {
                string fallbackFileName = fileName.Contains("open", StringComparison.OrdinalIgnoreCase)
                    ? "chest_caravan_tribute_opened.png"
                    : "chest_caravan_tribute_closed.png";

                if (_pathCache.TryGetValue(fallbackFileName, out string cachedFallbackPath))
                {
                    return cachedFallbackPath;
                }

                return fallbackFileName;
            }

            return fileName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Scans the listed folders recursively once. A failure keeps the partial index and is not
        /// retried until InvalidateCache.
        /// </summary>
        private static void EnsureCacheInitialized()
        {
            if (_cacheInitialized) return;

            try
            {
                string baseDir = FileSystem.AppDataDirectory;
                string[] subfolders = { "Raw", "Sounds", "avatar", "empires", "heros", "troops", "Images", "chests", "Eras" };

                foreach (var folder in subfolders)
                {
                    string dirPath = Path.Combine(baseDir, folder);
                    if (Directory.Exists(dirPath))
                    {
                        string[] files = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);
                        foreach (var file in files)
                        {
                            string name = Path.GetFileName(file);
                            _pathCache[name] = file;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"❌ LocalImageConverter Cache init error: {ex}");
            }
            finally
            {
                // Set even after an exception, so a failing scan does not rerun on every lookup.
                _cacheInitialized = true;
            }
        }

        /// <summary>
        /// Invalidates and resets the in-memory image path cache to match fresh file locations on disk.
        /// </summary>
        public static void InvalidateCache()
        {
            // The next lookup rescans the disk.
            _cacheInitialized = false;
            _pathCache.Clear();
        }
    }
}
