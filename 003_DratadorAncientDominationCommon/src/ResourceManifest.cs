/*
 * List of downloadable resource files, each carrying its file name, category, download URL and
 * content hash.
 */
using MongoDB.Bson.Serialization.Attributes;
namespace Dratador.AncientDomination.Common;

public class ResourceItemDto
{
    public string FileName { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string Hash { get; set; } = string.Empty;
}

public class ResourceManifestDto
{
    public List<ResourceItemDto> Resources { get; set; } = new();
}
