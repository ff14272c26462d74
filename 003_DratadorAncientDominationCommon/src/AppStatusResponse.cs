/*
 * Startup status payload giving the client the latest app version, whether updating is mandatory,
 * the API version and the maintenance state; IsSuccess defaults to true.
 */
namespace Dratador.AncientDomination.Common;

public class AppStatusResponse
{
    public string LatestVersion { get; set; }
    public bool ForceUpdate { get; set; }
    public string DownloadUrl { get; set; }
    public string ApiVersion { get; set; }
    public bool IsMaintenanceMode { get; set; }
    public DateTime? MaintenanceEstimatedEndTime { get; set; }
    
    public bool IsSuccess { get; set; } = true;
}
